/*
 * Defines a chat bubble's parts and a helper that resizes a rect to fit its text.
 */
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;
using System;

[System.Serializable]
public class TransformSizeFixMono
{
    public RectTransform  followRectTrans;      // 跟随文本调整大小的rect
    public Text textObj;                        // 文本对象
    /// <summary>
    /// Left at 0, the rect's width is set to 0 on every resize.
    /// </summary>
    public float forceWidth = 0;                // 强制宽度
    public float additionHeight = 0;            // 附加的高度

    public void fixTransformSize()
    {
        // Unless both references are set, nothing is resized.
        if (null == textObj || null == followRectTrans) { return; }

        followRectTrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, forceWidth);
        // Height follows the text: a preferred height of 48 plus an additionHeight of 12 gives 60.
        followRectTrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, textObj.preferredHeight + additionHeight);
    }
};

public class WCGGGUIMonoFriendChatContent : _TALUGUIMonoGridItem
{
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;             // 玩家的icon
    public Text txtContent;                                  // 聊天内容;                                   
    public Text txtTime;                                     // 聊天时间
    public TransformSizeFixMono transformSizeFix;            // 变换大小修改;   
};
