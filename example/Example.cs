// Does the engine's part for a console run: builds what the scene would hold, presses the leaderboard
// panel's buttons and delivers OnTriggerEnter2D to each pickup named on the command line.
using System;
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;

public class Example
{
    public GameManager gameManager;
    public MapManager mapManager;
    public UIManager uiManager;
    public PHB phb;
    public Collider2D playerCollider;

    /// <summary>
    /// Each component is added through AddComponent, so its Awake runs at once and the static
    /// instance fields of GameManager, MapManager and UIManager point at the objects built here,
    /// the latest Example's.
    /// </summary>
    public Example()
    {
        gameManager = new GameObject().AddComponent<GameManager>();
        mapManager = new GameObject().AddComponent<MapManager>();
        uiManager = new GameObject().AddComponent<UIManager>();
        uiManager.pickItemText = Text();
        // The "Player" tag is what the pickup tests tell apart from another tag: a collider tagged
        // "Enemy" changes nothing.
        GameObject player = new GameObject { name = "Player", tag = "Player" };
        gameManager.player = player.AddComponent<PlayerSC>();
        gameManager.player.audioSource = player.AddComponent<AudioSource>();
        // Blank placeholders for the art; index 1 is the pickup sound.
        gameManager.player.audioClips = new AudioClip[] { new AudioClip { name = "hit" }, new AudioClip { name = "pickup" } };
        // The collider shares the player's GameObject, so its tag is "Player".
        playerCollider = player.AddComponent<Collider2D>();
        phb = new GameObject().AddComponent<PHB>();
        phb.nemetmp = Text();
        phb.couttmp = Text();
        phb.teitou = Text();
        phb.tiaozhanjilu = Text();
        phb.b1 = Text();
        phb.b2 = Text();
        phb.panl = new GameObject();
        // The panel starts hidden; the tests expect a button press to show it.
        phb.panl.SetActive(false);
    }

    /// <summary>
    /// Each text gets its own GameObject, so the tests can read b1's and b2's activeSelf one by
    /// one.
    /// </summary>
    private static TMP_Text Text()
    {
        return new GameObject().AddComponent<TMP_Text>();
    }

    /// <summary>
    /// Both coin kinds, 金币 and 金币堆, fall to the default and share saveGoldPiont.
    /// </summary>
    public List<Vector3> SavedPoints(PickItemSC.ItemENUM _item)
    {
        switch (_item)
        {
            case PickItemSC.ItemENUM.红瓶: return mapManager.saveHPItemPiont;
            case PickItemSC.ItemENUM.蓝瓶: return mapManager.saveMPItemPiont;
            case PickItemSC.ItemENUM.红蓝瓶: return mapManager.saveHMPItemPiont;
            default: return mapManager.saveGoldPiont;
        }
    }

    // Puts a pickup of that kind on the map at a new saved position and lets the collider touch it.
    public PickItemSC Touch(PickItemSC.ItemENUM _item, Collider2D _other)
    {
        PickItemSC pickItem = new GameObject().AddComponent<PickItemSC>();
        pickItem.itemENUM = _item;
        List<Vector3> savedPoints = SavedPoints(_item);
        // The x is the list's count plus one: on an empty list the pickup sits at (1,0,0), and
        // after one stray point at (2,0,0).
        pickItem.transform.position = new Vector3(savedPoints.Count + 1, 0, 0);
        // The position is saved before the touch, so a pickup by the player can remove it and a
        // rejected touch leaves it in the list.
        savedPoints.Add(pickItem.transform.position);
        // SendMessage uses reflection, so a private OnTriggerEnter2D is reached too.
        pickItem.SendMessage("OnTriggerEnter2D", _other);
        return pickItem;
    }

    public static void Main(string[] _args)
    {
        Example example = new Example();
        PHB phb = example.phb;
        // The first argument names the leaderboard file, and its text is stored in the static
        // phbstr that every button reads.
        PHB.phbstr = File.ReadAllText(_args[0]);
        foreach (Action button in new Action[] { phb.PHBleve, phb.PHBnowta, phb.PHBoldta, phb.PHBkill, phb.PHBTZ, phb.PHBTZJL })
        {
            button();
            // Method.Name gives the button's method name as the heading.
            Console.WriteLine("== " + button.Method.Name + "\n" + phb.teitou.text + "\n" + phb.nemetmp.text + "\n" + phb.couttmp.text + "\n" + phb.tiaozhanjilu.text);
        }
        PlayerSC player = example.gameManager.player;
        PlayerSkill skill = example.gameManager.playerSkill;
        // Each further argument must be an enum member's name, or Enum.Parse throws; the totals
        // add up over the arguments, since one player and one skill set take every pickup.
        for (int i = 1; i < _args.Length; i++)
        {
            PickItemSC.ItemENUM item = Enum.Parse<PickItemSC.ItemENUM>(_args[i]);
            PickItemSC pickItem = example.Touch(item, example.playerCollider);
            Console.WriteLine($"== {item}: {example.uiManager.pickItemText.text} Gold {player.Gold} HPItem {player.HPItem} MPItem {player.MPItem} intXY {skill.intXY} intYG {skill.intYG} intHL {skill.intHL} saved {example.SavedPoints(item).Count} destroyed {pickItem.gameObject.destroyed}");
        }
    }
}
