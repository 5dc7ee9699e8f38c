using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 带有推图信息的章节
/// </summary>
public class WCGPVEChaperInfo : IComparable<WCGPVEChaperInfo>
{
    /// <summary>
    /// 关联的 推图章节 引用信息
    /// </summary>
    private WCGPVEChaperRefObj _m_oChaperRef;
    /// <summary>
    /// 章节状态
    /// </summary>
    private WCGPVEChaperState _m_eChaperState;
    /// <summary>
    /// 当前的推图信息
    /// </summary>
    private WCGPVELevelInfo _m_eCurLevelInfo;
    /// <summary>
    /// 章节内的推图列表
    /// </summary>
    private List<WCGPVELevelInfo> _m_lLevelInfoList;

    /// <summary>
    /// 是否是第一个推图
    /// </summary>
    private bool _m_bIsFirst;
    /// <summary>
    /// 是否是最后一个推图
    /// </summary>
    private bool _m_bIsLast;

    /// <summary>
    /// 临时变量
    /// </summary>
    private WCGPVELevelInfo _temp;

    /// <summary>
    /// 构造 推图信息
    /// </summary>
    /// <param name="_chaperRef"> 章节关联引用 </param>
    public WCGPVEChaperInfo(WCGPVEChaperRefObj _chaperRef)
    {
        _m_oChaperRef = _chaperRef;
        // New chapters start in UNLOCK until init or updateLevelState moves them to CHALLENGE or
        // CLEARANCE.
        _m_eChaperState = WCGPVEChaperState.UNLOCK;
        _m_lLevelInfoList = new List<WCGPVELevelInfo>();
    }

    /// <summary>
    /// 迭代器
    /// </summary>
    /// <param name="_iindex"> 章节 内level 列表索引 </param>
    /// <returns></returns>
    public WCGPVELevelInfo this[int _iindex]
    {
        // Only a null list is guarded. An out-of-range index throws like a normal List index.
        get { return null == _m_lLevelInfoList ? null : _m_lLevelInfoList[_iindex]; }
    }

    /// <summary>
    /// 章节状态
    /// </summary>
    public WCGPVEChaperState ChaperState
    {
        get { return _m_eChaperState; }
        set { _m_eChaperState = value; }
    }

    /// <summary>
    /// 关卡数量
    /// </summary>
    public int Count
    {
        // A missing list reports zero levels, so loops bounded by Count skip it.
        get { return null == _m_lLevelInfoList ? 0 : _m_lLevelInfoList.Count; }
    }

    /// <summary>
    /// 章节ID
    /// </summary>
    public long ChaperID
    {
        // A chapter with no config reference reports ID 0. It then compares as the lowest ID when
        // sorting.
        get { return null == _m_oChaperRef ? 0 : _m_oChaperRef.id; }
    }

    /// <summary>
    /// 背景图
    /// </summary>
    public WCGGTextureIndex ChaperBg
    {
        get { return null == _m_oChaperRef ? null : _m_oChaperRef.chaper_bg; }
    }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name
    {
        get { return null == _m_oChaperRef ? null : _m_oChaperRef.name; }
    }

    /// <summary>
    /// 关卡信息表
    /// </summary>
    public List<WCGPVELevelInfo> LevelInfoList
    {
        get { return _m_lLevelInfoList; }
    }

    /// <summary>
    /// 当前推图信息
    /// </summary>
    public WCGPVELevelInfo CurPVELevelInfo
    {
        get { return _m_eCurLevelInfo; }
    }

    /// <summary>
    /// 是否是第一个
    /// </summary>
    public bool IsFirst
    {
        get { return _m_bIsFirst; }
        set { _m_bIsFirst = value; }
    }

    /// <summary>
    /// 是否是最后一个
    /// </summary>
    public bool IsLast
    {
        get { return _m_bIsLast; }
        set { _m_bIsLast = value; }
    }

    /// <summary>
    /// 推图完成通知
    /// </summary>
    /// <param name="_levelID"> 推图ID </param>
    public void chgCurLevelInfo(long _levelID)
    {
        // Only the chapter's current level is acted on. A cleared ID that is not the current level
        // changes nothing, not even the chapter state.
        if (null == _m_eCurLevelInfo || _m_eCurLevelInfo.LevelID != _levelID)
        {
            return;
        }

        // The cleared state must be set before refreshState runs. Otherwise the scan would still
        // find this level in CHALLENGE and stop on it.
        _m_eCurLevelInfo.FightLevelState = WCGPVEFightLevelState.CLEARANCE;

        if (null != _m_lLevelInfoList)
        {
            int iIndex = _m_lLevelInfoList.FindIndex(
                delegate(WCGPVELevelInfo levelInfo)
                {
                    return levelInfo.LevelID == _m_eCurLevelInfo.LevelID;
                });
            // Advances to the next level in list order; when the cleared level is the last one,
            // the current level stays on it. This relies on the list having been sorted by
            // LevelIndex.
            _m_eCurLevelInfo = iIndex >= Count - 1? _m_eCurLevelInfo : this[iIndex + 1];
        }

        refreshState();
    }

    /// <summary>
    /// 排序推图
    /// </summary>
    public void sortLevel()
    {
        if (null != _m_lLevelInfoList)
        {
            // Uses CompareTo, so levels end up ordered by LevelIndex. Levels with equal indices
            // may end up in any order, because List.Sort is not stable.
            _m_lLevelInfoList.Sort();
        }
    }

    /// <summary>
    /// The player level that unlocks the chapter: that of its first level's dungeon (0 when none).
    /// </summary>
    public long GetUnlockLevel()
    {
        if (_m_lLevelInfoList.Count == 0)
        {
            return 0;
        }
        WCGDungeonRefObj dungeon = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_m_lLevelInfoList[0].DungeonId);
        return null == dungeon ? 0 : dungeon.dungeon_unlock_level;
    }

    /// <summary>
    /// 是否包含该关卡
    /// </summary>
    /// <param name="_levelID"> 关卡ID </param>
    /// <returns></returns>
    public bool contansLevel(long _levelID)
    {
        for (int i = 0;i < Count;i ++)
        {
            if (null == this[i])
            {
                continue;
            }
            if (this[i].LevelID == _levelID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 刷新该推图章节内具体推图状态
    /// </summary>
    public void refreshState()
    {
        // Scans levels in list order and stops at the first level in CHALLENGE. If no level is in
        // CHALLENGE, it promotes the first UNLOCK level whose predecessor is cleared. If neither
        // is found, the chapter counts as cleared.
        if (null == _m_lLevelInfoList)
        {
            return;
        }
        for (int i = 0;i < _m_lLevelInfoList.Count;i ++)
        {
            _temp = _m_lLevelInfoList[i];
            if (null == _temp)
            {
                continue;
            }
            if (_temp.FightLevelState == WCGPVEFightLevelState.CHALLENGE)
            {
                _m_eChaperState = WCGPVEChaperState.CHALLENGE;
                _m_eCurLevelInfo = _temp;
                return;
            }
            else if (i > 0)
            {
                if (_temp.FightLevelState == WCGPVEFightLevelState.UNLOCK &&
                    _m_lLevelInfoList[i - 1].FightLevelState == WCGPVEFightLevelState.CLEARANCE)
                {
                    _m_eChaperState = WCGPVEChaperState.CHALLENGE;
                    // Promotes this level to CHALLENGE and returns, so at most one level is
                    // promoted per call. The current level is not reassigned on this path.
                    _temp.FightLevelState = WCGPVEFightLevelState.CHALLENGE;
                    return;
                }
            }
        }
        // Reached when no level is in CHALLENGE and none could be promoted. With an empty list,
        // Count - 1 is -1 and the indexer throws.
        _m_eCurLevelInfo = this[Count - 1];
        _m_eChaperState = WCGPVEChaperState.CLEARANCE;
    }

    /// <summary>
    /// 排序
    /// </summary>
    public int CompareTo(WCGPVEChaperInfo other)
    {
        // Orders chapters by ascending ChaperID. The manager relies on this to mark the first and
        // last chapters.
        if (ChaperID < other.ChaperID)
        {
            return -1;
        }
        if (ChaperID == other.ChaperID)
        {
            return 0;
        }
        return 1;
    }
}

/// <summary>
/// 带有推图 data 的关卡信息
/// </summary>
public class WCGPVELevelInfo : IComparable<WCGPVELevelInfo>
{
    /// <summary>
    /// 关联的 推图关卡 引用信息
    /// </summary>
    private WCGPVELevelRefObj _m_oLevelInfo;
    /// <summary>
    /// 推图状态
    /// </summary>
    private WCGPVEFightLevelState _m_eFightlLevelState;
    /// <summary>
    ///  奖励内容
    /// </summary>
    private List<ItemData> _m_lRewardList;
    /// <summary>
    ///  AI列表
    /// </summary>
    private List<WCGAIRefObj> _m_lAiInfoList;

    private Vector2 _m_vUiPos;

    /// <summary>
    /// 构造 推图信息
    /// </summary>
    /// <param name="_levelRef">关卡关联引用</param>
    /// <param name="_rewardList">奖励列表</param>
    /// <param name="_aiInfoList">AI列表</param>
    public WCGPVELevelInfo(WCGPVELevelRefObj _levelRef, List<ItemData> _rewardList, List<WCGAIRefObj> _aiInfoList)
    {
        _m_oLevelInfo = _levelRef;
        // Every level starts in UNLOCK. Cleared and challengeable states come only from the
        // manager's init and progress updates.
        _m_eFightlLevelState = WCGPVEFightLevelState.UNLOCK;
        _m_lRewardList = _rewardList;
        _m_lAiInfoList = _aiInfoList;

        // ui_pos is read without a null check, so a level reference with no ui_pos makes this
        // constructor throw.
        _m_vUiPos = _transfromStringToVector(_levelRef.ui_pos);
    }

    /// <summary>
    /// 关卡ID
    /// </summary>
    public long LevelID
    {
        get { return null == _m_oLevelInfo ? 0 : _m_oLevelInfo.id; }
    }

    /// <summary>
    /// 推图状态
    /// </summary>
    public WCGPVEFightLevelState FightLevelState
    {
        get { return _m_eFightlLevelState; }
        set { _m_eFightlLevelState = value; }
    }

    /// <summary>
    /// 副本ID
    /// </summary>
    public long DungeonId
    {
        get { return null == _m_oLevelInfo ? 0 : _m_oLevelInfo.dungeon_id; }
    }

    /// <summary>
    /// 名称
    /// </summary>
    public string LevelName
    {
        get { return null == _m_oLevelInfo ? null : _m_oLevelInfo.name; }
    }

    /// <summary>
    /// 关卡说明
    /// </summary>
    public string LevelDes
    {
        get { return null == _m_oLevelInfo ? null : _m_oLevelInfo.level_des; }
    }

    /// <summary>
    /// 图标
    /// </summary>
    public WCGGSpriteIndex Icon
    {
        get { return null == _m_oLevelInfo ? null : _m_oLevelInfo.icon; }
    }

    /// <summary>
    /// 能否重复挑战
    /// </summary>
    public bool CanRepeatChallenge
    {
        get { return null == _m_oLevelInfo ? false : _m_oLevelInfo.can_repeat_challenge; }
    }

    /// <summary>
    /// 大图图标
    /// </summary>
    public WCGGTextureIndex LevelDetailIcon
    {
        get { return null == _m_oLevelInfo ? null : _m_oLevelInfo.level_detail_icon; }
    }

    /// <summary>
    /// 关卡索引
    /// </summary>
    public int LevelIndex
    {
        get { return null == _m_oLevelInfo ? 0 : _m_oLevelInfo.level_index; }
    }
    
    /// <summary>
    /// 奖励列表
    /// </summary>
    public List<ItemData> RewardInfoList
    {
        get { return _m_lRewardList; }
    }

    /// <summary>
    /// AI列表
    /// </summary>
    public List<WCGAIRefObj> AiInfoList
    {
        get { return _m_lAiInfoList; }
    }

    public Vector2 UiPos
    {
        get { return _m_vUiPos; }
    }

    /// <summary>
    /// 从 _vecStr 字符创 转换为 Vector2 
    /// </summary>
    /// <param name="_vecStr"> 向量source：  格式为：x:y </param>
    private Vector2 _transfromStringToVector(string _vecStr)
    {
        // Expects "x:y" with integer parts, for example "120:-40" gives (120, -40). Fields after
        // the second are ignored. A non-integer part makes int.Parse throw.
        string[] vecArr = _vecStr.Split(new char[] {':'});
        if (vecArr.Length < 2)
        {
            // A string with no ':' does not throw. It logs an error and places the level at the
            // origin.
            Debug.LogError("PVELevelInfo init Error,check UiPos Data!");
            return Vector2.zero;
        }
        return new Vector2(int.Parse(vecArr[0]), int.Parse(vecArr[1]));
    }

    /// <summary>
    /// 排序
    /// </summary>
    public int CompareTo(WCGPVELevelInfo other)
    {
        // Sorts levels by their configured LevelIndex, not by ID.
        if (LevelIndex < other.LevelIndex)
        {
            return -1;
        }
        if (LevelIndex == other.LevelIndex)
        {
            return 0;
        }
        return 1;
    }
}
