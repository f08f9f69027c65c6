using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The saved positions of the pickups still on the map, a list for each kind.
/// </summary>
public class MapManager : MonoBehaviour
{
    public static MapManager instance;
    public List<Vector3> saveGoldPiont = new List<Vector3>();
    public List<Vector3> saveHPItemPiont = new List<Vector3>();
    public List<Vector3> saveMPItemPiont = new List<Vector3>();
    public List<Vector3> saveHMPItemPiont = new List<Vector3>();
    private void Awake()
    {
        instance = this;
    }
}
