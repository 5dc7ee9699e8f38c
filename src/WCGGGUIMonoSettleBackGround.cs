/*
 * Settlement background window whose static assetPath and objName hide the base members, with self
 * and enemy score texts and separate victory, fail and draw objects for the three outcomes.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using UnityEngine.UI;

public class WCGGGUIMonoSettleBackGround : _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/battle.unity3d"; }
    }

    static public new string objName
    {
        get { return "win_battle_settle_bg"; }
    }

    public Text txtScoreSelf;
    public Text txtScoreEnemy;
    /// <summary>
    /// 胜利标记
    /// </summary>
    public GameObject victory;
    /// <summary>
    /// 失败
    /// </summary>
    public GameObject fail;
    /// <summary>
    /// 平局
    /// </summary>
    public GameObject draw;
}
