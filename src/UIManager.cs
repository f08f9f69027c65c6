using TMPro;
using UnityEngine;

/// <summary>
/// Shows what the player picked up, in the colour of the item.
/// </summary>
public class UIManager : MonoBehaviour
{
    public static UIManager instance;
    public TMP_Text pickItemText;
    private void Awake()
    {
        instance = this;
    }
    public void PickItem(string _itemstr, Color _color)
    {
        pickItemText.text = _itemstr;
        pickItemText.color = _color;
    }
}
