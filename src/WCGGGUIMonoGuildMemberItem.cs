/*
 * One guild member row: icons, state and position text, a self marker, a select button, and a list
 * of per-state colors that getPlayerStateColor searches.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildMemberItem : _TALUGUIMonoGridItem
{
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;           // 玩家的icon
    public WCGGGUIMonoGradeIcon monoGradeIcon;             // 玩家段位Icon
    public Text txtUserState;                              // 玩家状态
    public Text txtGuildPos;                               // 玩家公会职位
    public GameObject goSelfMark;                          // 自己的mark
    public List<WCGPlayerStateColorCfg> playerStateColorCfgList;
    public Color offlineColor;
    public GameObject btnSelect;                           // 选中

    /// <summary>
    /// Linear search that returns the first record whose state equals _state. With duplicate states
    /// the earlier entry wins. It returns null when the list is missing, empty or has no match, so
    /// callers must check the result.
    /// </summary>
    public WCGPlayerStateColorCfg getPlayerStateColor(EWCGUserState _state)
    {
        if (null == playerStateColorCfgList) { return null; }
        WCGPlayerStateColorCfg cfg = null;
        for (int i = 0; i < playerStateColorCfgList.Count; ++i)
        {
            cfg = playerStateColorCfgList[i];
            if (null == cfg) { continue; }
            if (cfg.state == _state)
            {
                return cfg;
            }
        }
        return null;
    }
};
