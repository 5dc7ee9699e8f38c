using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
/// <summary>
/// Grade change animation timings, all in milliseconds.
/// </summary>
[System.Serializable]
public class WCGGUIGradeAnimData
{
    /// <summary>
    /// 对应状态
    /// </summary>
    public EWCGGradeChange state;

    /// <summary>
    /// 展示动画 名称
    /// </summary>
    public string triggerShowName;

    /// <summary>
    /// 播放时间(单位ms)
    /// </summary>
    public float playShowTime;

    /// <summary>
    /// 持续展示时间(单位ms)
    /// </summary>
    public float showDuration;

    /// <summary>
    /// 隐藏动画 名称
    /// </summary>
    public string triggerHideName;

    /// <summary>
    /// 隐藏动画 播放时间 时间(单位ms)
    /// </summary>
    public float playHideTime;

    /// <summary>
    /// 隐藏动画 持续展示时间(单位ms)
    /// </summary>
    public float hideDuration;
}

/// <summary>
/// Maps a star animation type to an Animator state name.
/// </summary>
[System.Serializable]
public class WCGGUIGradeStarAnimData
{
    //动画类型
    public EWCGGradeStarAnim animType;
    /// <summary>
    /// 动画状态名
    /// </summary>
    public string animName;
}

/// <summary>
/// 战斗结算分数界面的 段位
/// </summary>
public class WCGGGUIMonoGrade : _AALBasicUIWndMono
{
    /// <summary>
    /// Grade panel on the settlement score screen.
    /// </summary>
    public Animator anim;
    //游戏结束段位名字
    public Text txtGradeName;

    //段位图标
    public RawImage icon;
    //游戏结束段位 五颗星
    public List<WCGGGUIMonoGradeStar> monoStarList;

    #region 小奖章动画数据

    /// <summary>
    /// 状态对应动画 数据格
    /// </summary>
    public List<WCGGUIGradeAnimData> gradeAnimDataList;

    /// <summary>
    /// Returns the first non-null entry for the state; a null list or no match gives null.
    /// </summary>
    public WCGGUIGradeAnimData getGradeAnimData(EWCGGradeChange _state)
    {
        if (gradeAnimDataList == null)
        {
            return null;
        }
        WCGGUIGradeAnimData animData = null;

        for (int i = 0; i < gradeAnimDataList.Count; i++)
        {
            animData = gradeAnimDataList[i];
            // Skips empty Inspector slots so they do not throw.
            if (animData == null)
            {
                continue;
            }
            if (animData.state == _state)
            {
                return animData;
            }
        }
        return null;
    }

    #endregion

    #region 星星动画数据

    /// <summary>
    /// 状态对应动画 数据格
    /// </summary>
    public List<WCGGUIGradeStarAnimData> starAnimDataList;

    /// <summary>
    /// Same lookup as getGradeAnimData, keyed by animation type.
    /// </summary>
    public WCGGUIGradeStarAnimData getStarAnimData(EWCGGradeStarAnim _animType)
    {
        if (starAnimDataList == null)
        {
            return null;
        }
        WCGGUIGradeStarAnimData animData = null;

        for (int i = 0; i < starAnimDataList.Count; i++)
        {
            animData = starAnimDataList[i];
            if (animData == null)
            {
                continue;
            }
            if (animData.animType == _animType)
            {
                return animData;
            }
        }
        return null;
    }

    #endregion

    /// <summary>
    /// 标志一个未收到服务器数据的时间
    /// （如果该时间内未收到服务器数据，强制结束战斗）
    /// </summary>
    public float disable_time = 0;


    //运营大师显示
    public GameObject legendGo;

    //星星显示 星星背景
    public GameObject starGo;

    //显示积分
    public Text txtScore;

    //上升标志
    public GameObject upArrowMark;

    //下降标志
    public GameObject downArrowMark;
    //变化值
    public Text txtDeltaScore;

    /// <summary>
    /// 星星逐个展示的时间间隔
    /// </summary>
    public float star_show_interval = 0;

}
