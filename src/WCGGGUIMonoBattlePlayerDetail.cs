/*
 * Player detail window with self and enemy team grids; getColor returns the first groupColorList
 * entry whose groupID matches, choosing groupColor for self and enemyColor otherwise.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using System.Collections.Generic;

public class WCGGGUIMonoBattlePlayerDetail :_AALBasicUIWndMono
{
    public GameObject closeBtn;
    public WCGGGUIMonoBattlePlayerDetailGrid monoTeamGrid_self;
    public WCGGGUIMonoBattlePlayerDetailGrid monoTeamGrid_enemy;

    public Color defaultColor;
    public List<WCGGGUIMonoBattlePlayerDetailGroupColorInfo> groupColorList;

    static public new string assetPath
    {
        get { return "gui/battle.unity3d"; }
    }
    static public new string objName
    {
        get { return "win_battle_player_detail"; }
    }

    /// <summary>
    /// A null list, null entries or no match fall back to defaultColor; for example, with an entry
    /// whose groupID is 2, getColor(2, false) yields that entry's enemyColor.
    /// </summary>
    public Color getColor(long _groupID, bool _self)
    {
        if (groupColorList == null)
            return defaultColor;

        for (int i = 0; i < groupColorList.Count; ++i)
        {
            var item = groupColorList[i];
            if (item == null)
                continue;

            if (item.groupID == _groupID)
                return _self ? item.groupColor : item.enemyColor;
        }
        return defaultColor;
    }
}
