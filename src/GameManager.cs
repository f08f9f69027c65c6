using UnityEngine;

/// <summary>
/// The game's state that the pickups read: the player, its skills and the tower-climbing mode.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public PlayerSC player;
    public PlayerSkill playerSkill = new PlayerSkill();
    // isSLMT: tower-climbing mode; SLMZTLayer: the tower layer.
    public bool isSLMT;
    public int SLMZTLayer;
    private void Awake()
    {
        instance = this;
    }
}
