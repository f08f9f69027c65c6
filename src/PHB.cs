/*
 * Fills a leaderboard panel with text taken from the shared static phbstr. Each public button
 * handler either passes a header and a starting line to FYPHB, or shows a report list. FYPHB turns
 * one 20-line block of comma-separated name,value rows into two aligned text columns.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PHB : MonoBehaviour
{
    public static string phbstr;
    public string namePHB, coutPHB;
    public TMP_Text nemetmp, couttmp, teitou, tiaozhanjilu;
    public TMP_Text b1, b2;
    public GameObject panl;
    public void PHBleve()
    {
        FYPHB("等级排行榜 单位:级数",0);
    }
    public void PHBnowta()
    {
        FYPHB("今日爬塔排行榜 单位:层数", 20);
    }
    public void PHBoldta()
    {
        FYPHB("历史最高爬塔排行榜 单位:层数", 40);
    }
    public void PHBkill()
    {
        FYPHB("杀怪排行榜 单位:杀怪数量(仅限地牢小怪)", 60);
    }
    public void PHBTZ()
    {
        FYPHB("挑战排行榜 单位:积分", 80);
    }
    public void PHBTZJL()
    {
        teitou.text = "最近10条战报";
        nemetmp.text = "";
        couttmp.text = "";
        namePHB = "";
        coutPHB = "";
        b1.gameObject.SetActive(false);
        b2.gameObject.SetActive(false);
        // Only the segment between the first and second '-' is shown, and doubling each line break
        // puts a blank line between reports.
        tiaozhanjilu.text = phbstr.Split('-')[1].Replace("\r\n", "\r\n\r\n");
        panl.SetActive(true);
    }
    private void FYPHB(string _btTEXT,int _addint)
    {
        nemetmp.text = "";
        couttmp.text = "";
        namePHB = "";
        coutPHB = "";
        tiaozhanjilu.text = "";
        teitou.text = _btTEXT;
        b1.gameObject.SetActive(true);
        b2.gameObject.SetActive(true);
        string[] lines = phbstr.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
        for (int i = 0; i < 20; i++)
        {
            print(lines[i]);
            string[] entry = lines[i+ _addint].Split(',');
            // The twentieth row gets no trailing line break, so both columns end on the same row.
            if (i < 19)
            {
                namePHB += entry[0] + "\r\n";
                coutPHB += entry[1] + "\r\n";
            }
            else
            {
                namePHB += entry[0];
                coutPHB += entry[1];
            }
        }
        nemetmp.text = namePHB;
        couttmp.text = coutPHB;
        panl.SetActive(true);

    }
}
