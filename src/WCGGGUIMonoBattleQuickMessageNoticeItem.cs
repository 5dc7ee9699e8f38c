/*
 * Defines one quick-message notice row: animation, player icon, message text and a text-size
 * helper, plus per-group color records that setColor uses to light up only one side's objects.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;
using System;

[System.Serializable]
public class WCGGGUIMonoBattleQuickMessageGroupColorInfo : WCGBaseGroupColorInfo
{
    public List<GameObject> colorGoList;
};

public class WCGGGUIMonoBattleQuickMessageNoticeItem : _TALUGUIMonoGridItem
{
    public Animation anim;                                                  // 动画组件
    public float appear_anim_time;                                          // 动画显示时间
    public WCGGGUIMonoPlayerIcon playerIcon;                                // 玩家icon物件
    public Text txtMessage;                                                 // 消息文本
    public WCGTextSizeFixMono messageTextSizeFix;                           // 文本大小控制物件
    public List<WCGGGUIMonoBattleQuickMessageGroupColorInfo> groupColorInfo;   // 己方和对方颜色显示

    /// <summary>
    /// Gives each color record a flag that is true only when its groupID equals _groupID. With
    /// records for groups 1 and 2 and _groupID 2, the first record's objects get false and the
    /// second's get true; if no record matches, every record gets false.
    /// </summary>
    public void setColor(long _groupID)
    {
        // A missing list leaves all objects as they were.
        if (null == groupColorInfo) { return; }
        for (int i = 0; i < groupColorInfo.Count; ++i)
        {
            WCGGGUIMonoBattleQuickMessageGroupColorInfo groupColor = groupColorInfo[i];
            // Empty slots in the list are skipped rather than failing.
            if (null == groupColor) { continue; }
            ALUGUICommon.setGameObjEnable(groupColor.colorGoList, groupColor.groupID == _groupID);
        }
    }
};
