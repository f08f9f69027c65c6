/*
 * Applies the effect of a map pickup when a collider tagged Player enters its trigger, choosing
 * the effect from itemENUM. Each branch adds to the player's gold or potion counts on
 * GameManager.instance.player. It then removes this object's position from the matching MapManager
 * list, advances a playerSkill counter where the branch does so, and shows a coloured message
 * through UIManager. After any branch the pickup plays sound 1 and destroys itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class PickItemSC : MonoBehaviour
{

    public enum ItemENUM { 
        金币, 蓝瓶, 红瓶,红蓝瓶, 金币堆
    }

    public ItemENUM itemENUM;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            if (itemENUM == ItemENUM.金币)
            {
                if (Random.Range(0, 100) < GameManager.instance.playerSkill.XY)//检定幸运的额外金币
                {
                    // A positive scletgerorr replaces the base gain: with scletgerorr 3, a lucky
                    // coin adds 4 and a normal one 3, otherwise 2 and 1. Random.Range(0, 100)
                    // yields 0 to 99, so an XY of 30 wins about 30% of rolls.
                    if (GameManager.instance.player.scletgerorr > 0)
                    {
                        GameManager.instance.player.Gold += GameManager.instance.player.scletgerorr + 1;
                    }
                    else
                    {
                        GameManager.instance.player.Gold += 2;
                    }
                    MapManager.instance.saveGoldPiont.Remove(transform.position);
                    UIManager.instance.PickItem("金币 + 2 (幸运)", new Color(1f, 0.84313726f, 0f));
                }
                else
                {
                    if (GameManager.instance.player.scletgerorr > 0)
                    {
                        GameManager.instance.player.Gold += GameManager.instance.player.scletgerorr;
                    }
                    else
                    {
                        GameManager.instance.player.Gold += 1;
                    }
                    MapManager.instance.saveGoldPiont.Remove(transform.position);
                    UIManager.instance.PickItem("金币 + 1", new Color(1f, 0.84313726f, 0f));
                }
                // intXY rises by 1 per coin whether or not the luck roll succeeded; a coin pile
                // adds 5 instead.
                GameManager.instance.playerSkill.intXY++;

            }
            else if (itemENUM == ItemENUM.红瓶)
            {
                GameManager.instance.player.HPItem += 1;
                MapManager.instance.saveHPItemPiont.Remove(transform.position);
                // intYG only advances on pickups that leave the player holding 10 or more red
                // potions, counted after this one is added.
                if (GameManager.instance.player.HPItem >= 10)
                {
                    GameManager.instance.playerSkill.intYG++;
                }
                UIManager.instance.PickItem("红药水 + 1", new Color(0.8627451f, 0.078431375f, 0.23529412f));
            }
            else if (itemENUM == ItemENUM.蓝瓶)
            {
                GameManager.instance.player.MPItem += 1;
                MapManager.instance.saveMPItemPiont.Remove(transform.position);
                if (GameManager.instance.player.MPItem >= 10)
                {
                    GameManager.instance.playerSkill.intHL++;
                }
                UIManager.instance.PickItem("蓝药水 + 1", new Color(0.11764706f, 0.5647059f, 1f));
            }
            else if (itemENUM == ItemENUM.红蓝瓶)
            {
                GameManager.instance.player.HPItem += 1;
                GameManager.instance.player.MPItem += 1;
                MapManager.instance.saveHMPItemPiont.Remove(transform.position);
                // The combined potion advances both counters only when both counts are at least
                // 10; otherwise neither moves.
                if (GameManager.instance.player.HPItem >= 10 && GameManager.instance.player.MPItem >= 10)
                {
                    GameManager.instance.playerSkill.intYG++;
                    GameManager.instance.playerSkill.intHL++;
                }
                UIManager.instance.PickItem("红 蓝药水 + 1", new Color(1f, 0.54901963f, 0f));
            }
            else if (itemENUM == ItemENUM.金币堆)
            {
                // Integer Random.Range excludes the upper bound, so outside isSLMT a pile gives 5
                // to 10 gold.
                int getInt = Random.Range(5, 11);
                if (GameManager.instance.isSLMT)
                {
                    // Inside isSLMT the range scales with SLMZTLayer: at layer 10 it is 9+20 to
                    // 23+50-1, that is 29 to 72 gold.
                    getInt = Random.Range(9 + GameManager.instance.SLMZTLayer * 2, 23 + GameManager.instance.SLMZTLayer * 5);

                    // Layers 67 to 100 and layers above 100 override with larger bases: layer 80
                    // gives 260 to 799 and layer 120 gives 840 to 4599.
                    if (GameManager.instance.SLMZTLayer > 66 && GameManager.instance.SLMZTLayer < 101)
                    {
                        getInt = Random.Range(100 + GameManager.instance.SLMZTLayer * 2, 400 + GameManager.instance.SLMZTLayer * 5);
                    }
                    else if (GameManager.instance.SLMZTLayer > 100)
                    {
                        getInt = Random.Range(600 + GameManager.instance.SLMZTLayer * 2, 4000 + GameManager.instance.SLMZTLayer * 5);
                    }
                }
                GameManager.instance.player.Gold += getInt;
                MapManager.instance.saveGoldPiont.Remove(transform.position);
                UIManager.instance.PickItem("金币加 + " + getInt, new Color(1f, 0.54901963f, 0f));
                GameManager.instance.playerSkill.intXY += 5;
            }

            // Sound and destruction follow every item type, so each pickup is consumed once it is
            // touched.
            GameManager.instance.player.PlayAudio(1);
            Destroy(gameObject);
        }
    }
}
