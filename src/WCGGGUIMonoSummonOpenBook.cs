using UnityEngine;

using GarvaFen;

/// <summary>
///  开宝箱的 "书" 的布局控制代码
/// </summary>

public class WCGGGUIMonoSummonOpenBook : ALBasicSubPrefabMono
{
    /// <summary>
    /// Spread duration kept on the book itself; the window also holds its own
    /// duration_open_book_anim.
    /// </summary>
    public float anim_open_duration;    // 卡牌散开动画播放时长
}
