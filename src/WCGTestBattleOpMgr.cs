/*
 * Holds the test-battle UI state for the first two battle teams of the current stage: one
 * OpponentUIGroupOpData per team, the selected group, and a newest-first log of test operations.
 * Manager methods forward each UI action to a group, then raise onOpponentUIGroupOpDataChg so
 * views can refresh. The create-mode toggles are mutually exclusive inside a group, and manager
 * calls that change them in one group also clear them in the other. Init must run first, since the
 * group list starts empty.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

/// <summary>
/// getTgeState reads INFINITE_HP and BATTLE_MODE from dedicated flags on the group; every other
/// kind is read from the group's mutex toggle map.
/// </summary>
public enum EWCGTestBattleToggle : int
{
    INVALID = 0,
    INFINITE_HP = 1,    //无限血量
    CREATE_MODE = 2,    //创建模式
    BATTLE_MODE = 3,    //战斗模式
    CREATE_NON_AI_ACTOR = 4,    //创建不带AI目标单位
}

public class WCGTestBattleOpMgr : WCGSingleton<WCGTestBattleOpMgr>
{
    /// <summary>
    /// Holds one entry per non-null team among the first two, in team order.
    /// </summary>
    private List<OpponentUIGroupOpData> _m_lOpDataList = new List<OpponentUIGroupOpData>();
    /// <summary>
    /// Changes only through setCurrentOpDataObj, which raises onCurOpDataChg; Init clears it
    /// without raising that event.
    /// </summary>
    private OpponentUIGroupOpData _m_odCurOpData;
    /// <summary>
    /// Newest entry first. It is null after clearTestBattleLog until the next AddTestBattleLog or
    /// Init.
    /// </summary>
    public List<string> _m_lTestBattleLogList;

    //===============================================消息
    public Action<OpponentUIGroupOpData> onOpponentUIGroupOpDataChg;             //布阵组数据改变
    /// <summary>
    /// Arguments are the previous selection and the new one; either may be null.
    /// </summary>
    public Action<OpponentUIGroupOpData, OpponentUIGroupOpData> onCurOpDataChg;  //创建单位的布阵单位改变
    public Action<int> onUpdateTestBattleLogCount;                               //战斗操作数量变更
    public Action<OpponentUIGroupOpData> onUpdateOpDataArmsInfo;                  //兵种信息更新

    //=============================================对外属性
    public OpponentUIGroupOpData CurrentOpData { get { return _m_odCurOpData; } }
    public List<OpponentUIGroupOpData> opDataList { get { return _m_lOpDataList; } }
    public List<string> testBattleLogList { get { return _m_lTestBattleLogList; } }

    /// <summary>
    /// 根据Stage数据更新操作数据字典
    /// </summary>
    public void Init()
    {
        // At least two teams are required because the loop below reads indices 0 and 1 directly.
        if (_AWCGGStageBattle.instance.BattleMgr.Count < 2)
        {
            Debug.LogError("Error! 当前stage战斗管理器内的BattleTeam数量 < 2,测试场景操作管理器初始化失败");
            return;
        }
        _m_lOpDataList.Clear();
        _m_odCurOpData = null;

        WCGBattleTeam team = null;
        for(int i = 0; i < 2; i++)
        {
            team = _AWCGGStageBattle.instance.BattleMgr[i];            
            if (team == null)
            {
                // A null team is skipped, so the list can be shorter than two and list index no
                // longer equals team index. For example, if team 0 is null, the list holds one
                // entry named group_2.
                continue;
            }
            _m_lOpDataList.Add(new OpponentUIGroupOpData(team, (i == 0 ? "group_1" : "group_2")));                     
        }
       
        // Any earlier log entries are dropped here without raising onUpdateTestBattleLogCount.
        _m_lTestBattleLogList = new List<string>();
    }

    /// <summary>
    /// 初始化多选按钮状态
    /// </summary>
    /// <param name="_opData"></param>
    public void initTgeState(OpponentUIGroupOpData _opData)
    {
        if (_opData == null)
        {
            return;
        }

        // Returns false when the group already has a mutex toggle on; then no event is raised and
        // the other group is left untouched.
        if (!_opData.initTgeState())
        {
            //初始化失败,已有存在TGE开启的状态
            return;
        }

        if (onOpponentUIGroupOpDataChg != null)
        {
            onOpponentUIGroupOpDataChg(_opData);
        }

        //初始化成功,重置另一个操作对象的TGE状态 
        OpponentUIGroupOpData otherOpData = null;
        for (int i = 0; i < _m_lOpDataList.Count; i++)
        {
            otherOpData = _m_lOpDataList[i];
            // Groups are matched by team reference, so only groups of a different team are reset.
            if (otherOpData == null || otherOpData.team == _opData.team)
            {
                continue;
            }
            otherOpData.resetAllMutexToggle();

            if (onOpponentUIGroupOpDataChg != null)
            {
                onOpponentUIGroupOpDataChg(otherOpData);
            }
        }
    }

    /// <summary>
    /// 设置当前操作的的布阵单位数据对象，当前的主要功能是显示选中的布阵单位操作数据
    /// </summary>
    /// <param name="_opData"></param>
    public void setCurrentOpDataObj(OpponentUIGroupOpData _opData)
    {
        // Re-selecting the same reference raises no event.
        if (_m_odCurOpData == _opData)
        {
            return;
        }
        OpponentUIGroupOpData old = _m_odCurOpData;
        _m_odCurOpData = _opData;
        if (onCurOpDataChg != null)
        {
            onCurOpDataChg(old, _m_odCurOpData);
        }
    }

    /// <summary>
    /// 切换操作组中的无限血量的TGE状态
    /// </summary>
    /// <param name="_opData"></param>
    public void toggleHpInfinite(OpponentUIGroupOpData _opData)
    {
        if (_opData == null)
        {
            return;
        }

        // There is no change check: every call flips the flag and raises the event.
        _opData.toggleInfiniteHp();
        if (onOpponentUIGroupOpDataChg != null)
        {
            onOpponentUIGroupOpDataChg(_opData);
        }
    }

    /// <summary>
    /// 设置战斗模式还是不战斗模式
    /// </summary>
    /// <param name="_opData"></param>
    public void toggleBattleMode(OpponentUIGroupOpData _opData)
    {
        if (_opData == null)
        {
            return;
        }

        // Besides flipping the flag, this pushes the new operating state to every actor in the
        // team.
        _opData.toggleBattleMode();
        if (onOpponentUIGroupOpDataChg != null)
        {
            onOpponentUIGroupOpDataChg(_opData);
        }
    }

    /// <summary>
    /// 设置种族Id
    /// </summary>
    /// <param name="_opData"></param>
    /// <param name="_raceId"></param>
    public void setRaceId(OpponentUIGroupOpData _opData, long _raceId)
    {
        if (_opData == null)
        {
            return;
        }
        // The group returns false when the race id is unchanged, so no event is raised in that
        // case.
        if (_opData.setRaceId(_raceId))
        {
            if (onOpponentUIGroupOpDataChg != null)
            {
                onOpponentUIGroupOpDataChg(_opData);
            }
        }        
    }
    /// <summary>
    /// 设置战斗操作数据
    /// </summary>
    /// <param name="_opData"></param>
    /// <param name="_toggleType"></param>
    public void toggleBattleTgeState(OpponentUIGroupOpData _opData, EWCGTestBattleToggle _toggleType)
    {
        if (_opData == null)
        {
            return;
        }        
        // Flips the toggle. The other group is cleared below even when this call turned the toggle
        // off.
        _opData.toggleBattleTgeState(_toggleType);
        if (onOpponentUIGroupOpDataChg != null)
        {
            onOpponentUIGroupOpDataChg(_opData);
        }

        //自动重置另外一个组上的操作情况
        OpponentUIGroupOpData other = null;
        for (int i = 0; i < _m_lOpDataList.Count; i++)
        {
            other = _m_lOpDataList[i];
            if (other == null || other.team == _opData.team)
            {
                continue;
            }
            other.resetAllMutexToggle();

            if (onOpponentUIGroupOpDataChg != null)
            {
                onOpponentUIGroupOpDataChg(other);
            }
        }
    }

    /// <summary>
    /// 设置单位类型的TGE的状态
    /// </summary>
    /// <param name="_opData"></param>
    /// <param name="_toggleType"></param>
    /// <param name="_isOn"></param>
    public void setBattleTgeState(OpponentUIGroupOpData _opData, EWCGTestBattleToggle _toggleType, bool _isOn)
    {
        if (_opData == null)
        {
            return;
        }
        // Sets an explicit value rather than flipping it; the other group's mutex toggles are
        // cleared whether _isOn is true or false.
        _opData.setBattleTgeState(_toggleType, _isOn);
        if (onOpponentUIGroupOpDataChg != null)
        {
            onOpponentUIGroupOpDataChg(_opData);
        }
        //自动重置另外一个组上的操作情况
        OpponentUIGroupOpData other = null;
        for (int i = 0; i < _m_lOpDataList.Count; i++)
        {
            other = _m_lOpDataList[i];
            if (other == null || other.team == _opData.team)
            {
                continue;
            }
            other.resetAllMutexToggle();

            if (onOpponentUIGroupOpDataChg != null)
            {
                onOpponentUIGroupOpDataChg(other);
            }
        }
    }

    /// <summary>
    /// 设置操作数据中的单位
    /// </summary>
    /// <param name="_opData"></param>
    /// <param name="_actorRef"></param>
    public void setActor(OpponentUIGroupOpData _opData, WCGActorRefObj _actorRef, int _level)
    {
        if (_opData == null)
        {
            return;
        }
        // False for a null actor or for the same actor at the same level, so the event fires only
        // on a real change.
        if (_opData.setActor(_actorRef, _level))
        {
            if (onOpponentUIGroupOpDataChg != null)
            {
                onOpponentUIGroupOpDataChg(_opData);
            }
        }        
    }

    /// <summary>
    /// 设置当前操作的布阵组中的被操作的单位
    /// </summary>
    /// <param name="_actorRef"></param>
    public void setCurrentOpDataActor(WCGActorRefObj _actorRef, int _level)
    {
        // Requires a group selected through setCurrentOpDataObj beforehand.
        if (_m_odCurOpData == null)
        {
            Debug.LogError("error!当前操作对象为null");
            return;
        }
        setActor(_m_odCurOpData, _actorRef, _level);
    }

    /// <summary>
    /// 添加测试战斗操作日志信息
    /// </summary>
    /// <param name="_testBattleLog"></param>
    public void AddTestBattleLog(string _testBattleLog)
    {
        // Null and empty strings are ignored and do not raise the count event.
        if (string.IsNullOrEmpty(_testBattleLog))
        {
            return;
        }
        if (_m_lTestBattleLogList == null)
        {
            _m_lTestBattleLogList = new List<string>();
        }
        // Inserting at index 0 keeps newest first: adding "a" then "b" makes getBattleLog(0)
        // return "b".
        _m_lTestBattleLogList.Insert(0, _testBattleLog);
        if (onUpdateTestBattleLogCount != null)
        {
            onUpdateTestBattleLogCount(_m_lTestBattleLogList.Count);
        }
    }

    /// <summary>
    /// 清空战斗日志
    /// </summary>
    public void clearTestBattleLog()
    {
        if (_m_lTestBattleLogList != null)
        {
            _m_lTestBattleLogList.Clear();
        }
        // After this, getBattleLog returns an empty string until AddTestBattleLog lazily creates a
        // new list.
        _m_lTestBattleLogList = null;

        if (onUpdateTestBattleLogCount != null)
        {
            onUpdateTestBattleLogCount(0);
        }
    }

    /// <summary>
    /// 获取战斗日志
    /// </summary>
    /// <param name="_index"></param>
    /// <returns></returns>
    public string getBattleLog(int _index)
    {
        // A null list or an out-of-range index yields an empty string instead of an exception.
        if (_m_lTestBattleLogList == null || _index < 0 || _index >= _m_lTestBattleLogList.Count)
        {
            return string.Empty;
        }
        return _m_lTestBattleLogList[_index];
    }
}

/// <summary>
/// 布阵组操作数据
/// </summary>
public class OpponentUIGroupOpData
{
    //战斗队伍
    private WCGBattleTeam _m_btTeam;
    //布阵组名称
    private string _m_sName = string.Empty;

    //辅助记录数据
    private long _m_lRaceId;
    //单位引用数据
    private WCGActorRefObj _m_arActorRef;
    //选中的等级
    private int _m_iLevel;
    //对应等级数据
    private WCGActorLevel _m_alActorLevel;
    //互斥TGE字典数据
    private Dictionary<EWCGTestBattleToggle, bool> mutexTgeMap;
    //测试无限血量是否开启 true-开启  false-关闭
    private bool _m_bIsInfiniteHp;
    //是否战斗模式  true-战斗模式(会有思考)   false - 非战斗模式(不会思考)
    private bool _m_bIsBattleMode;
    //兵种信息数据字典
    private Dictionary<long, int> _m_dTestBattleGroupArmsInfo;
    //种族对应英雄列表
    private Dictionary<long, List<WCGLinkActor>> raceHeroMap;

    /// <summary>
    /// 兵种信息字段
    /// </summary>
    private List<string> _m_lActorInfo;

    //数据赋值
    /// <summary>
    /// 战斗队伍
    /// </summary>
    public WCGBattleTeam team { get { return _m_btTeam; } }
    /// <summary>
    /// 操作的单位引用数据
    /// </summary>
    public WCGActorRefObj actorRef { get { return _m_arActorRef; } }
    /// <summary>
    /// 操作的当前单位的等级
    /// </summary>
    public int level { get { return _m_iLevel; } }
    /// <summary>
    /// 当前等级对应的数据
    /// </summary>
    public WCGActorLevel actorLevel { get { return _m_alActorLevel; } }
    /// <summary>
    /// 种族数据
    /// </summary>
    public long raceId { get { return _m_lRaceId; } }
    /// <summary>
    /// 是否开启无限血量  true-开启  false-关闭
    /// </summary>
    public bool isInfiniteHp { get { return _m_bIsInfiniteHp; } }
    /// <summary>
    /// 是否开启战斗模式   true-战斗模式(会有AI操作)   false-非战斗模式(不会有AI操作)
    /// </summary>
    public bool isBattleMode { get { return _m_bIsBattleMode; } }

    /// <summary>
    /// 布阵组名称
    /// </summary>
    public string name { get { return _m_sName; } }
    /// <summary>
    /// 兵种数据
    /// </summary>
    public List<string> actorInfoList { get { return _m_lActorInfo; } }
   
    /// <summary>
    /// 构造(创建布阵组信息)
    /// </summary>
    /// <param name="_team"></param>
    /// <param name="_name"></param>
    public OpponentUIGroupOpData(WCGBattleTeam _team, string _name)
    {
        _m_btTeam = _team;
        _m_sName = _name;
        _m_lRaceId = 0;
        mutexTgeMap = new Dictionary<EWCGTestBattleToggle, bool>();
        // mutexTgeMap must exist before reset, because reset calls resetAllMutexToggle, which
        // writes into it.
        reset();

        // Per-race cache of hero lists, filled lazily by setRaceId.
        raceHeroMap = new Dictionary<long, List<WCGLinkActor>>();
        // A new group starts in battle mode with infinite HP off.
        _m_bIsBattleMode = true;
    }

    public bool setRaceId(long _raceId)
    {
        // The race id starts at 0, so setRaceId(0) on a new group returns false and loads no
        // heroes.
        if (_m_lRaceId == _raceId)
        {
            return false;
        }

        _m_lRaceId = _raceId;
        List<WCGLinkActor> list = null;
        // The first request for a race builds its list with getHeroList; later requests pass the
        // same cached List object to initHeroList again.
        if (!raceHeroMap.ContainsKey(_m_lRaceId))
        {
            list = getHeroList(_m_lRaceId);
            raceHeroMap[_m_lRaceId] = list;
        }
        else
        {
            list = raceHeroMap[_m_lRaceId];
        }
        _m_btTeam.heroMgr.initHeroList(list);
        return true;
    }

    private List<WCGLinkActor> getHeroList(long _raceId)
    {
        List<WCGLinkActor> heroList = new List<WCGLinkActor>();

        // The filter below keeps only actors of the given race whose actor_type is HERO and whose
        // test_is_battle is set.
        List<WCGActorRefObj> list = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getAllRefList();
        //筛选英雄数据
        //种族匹配
        //类型为英雄
        //要求可进行战斗排兵布阵的状态
        list.RemoveAll(item => (item.raceId != _raceId || item.actor_type != EWCGActorType.HERO || !item.test_is_battle));

        for (int i = 0; i < list.Count; i++)
        {
            // Every hero is added at level 1, whatever its level data.
            heroList.Add(new WCGLinkActor() { Id = list[i].id, level = 1 });
        }

        return heroList;
    }

    /// <summary>
    /// 设置操作数据,设置操作的单位
    /// </summary>
    /// <param name="_actorRef"></param>
    public bool setActor(WCGActorRefObj _actorRef, int _level)
    {
        if(_actorRef == null)
        {
            return false;
        }
        // The same actor reference at the same level counts as no change.
        if (_m_arActorRef == _actorRef && _m_iLevel == _level)
        {
            return false;
        }

        _m_arActorRef = _actorRef;
        _m_iLevel = _level;
        // Level data is looked up once here, so actorLevel stays matched to level until the next
        // successful setActor.
        _m_alActorLevel = _m_arActorRef.GetLevelInfo(_level);
        return true;
    }

    /// <summary>
    /// 切换无敌血量状态
    /// </summary>
    public void toggleInfiniteHp()
    {
        // Only the flag changes; nothing here touches the team's actors.
        _m_bIsInfiniteHp = !_m_bIsInfiniteHp;
    }

    /// <summary>
    /// 设置是否战斗模式
    /// </summary>
    /// <param name="_isOn"></param>
    public bool setBattleMode(bool _isOn)
    {
        // Unlike toggleBattleMode, this only stores the flag and does not push any state to the
        // actors.
        if (_m_bIsBattleMode == _isOn)
        {
            return false;
        }
        _m_bIsBattleMode = _isOn;
        return true;
    }

    /// <summary>
    /// 切换是否战斗模式
    /// </summary>
    public void toggleBattleMode()
    {
        _m_bIsBattleMode = !_m_bIsBattleMode;

        WCGActorLogic actor = null;
        for(int i = 0; i < _m_btTeam.ActorMgr.Count; i++)
        {
            actor = _m_btTeam.ActorMgr[i];
            // BATTLE when battle mode is on and DEFENCE when it is off, stamped with the stage
            // battle manager's logic time. The actor's last target is then cleared.
            actor.AI.setOpState((_m_bIsBattleMode ? EWCGActorOpState.BATTLE : EWCGActorOpState.DEFENCE), _AWCGGStageBattle.instance.BattleMgr._logicTimeMS);
            actor.AI.resetLastTarget();

            // Plays each actor's appearance sound at its view position, once per actor.
            WCGPlayOneAudioMonoTask.dealAction(actor.ActorRef.appearance_sound, null, actor.ViewPos);
        }
    }

    public bool getTgeState(EWCGTestBattleToggle _tgeType)
    {
        // These two kinds come from their flags, not from the map.
        if (_tgeType == EWCGTestBattleToggle.INFINITE_HP)
        {
            return isInfiniteHp;
        }
        if (_tgeType == EWCGTestBattleToggle.BATTLE_MODE)
        {
            return isBattleMode;
        }
        // A kind never written to the map reads as false.
        if (mutexTgeMap.ContainsKey(_tgeType))
        {
            return mutexTgeMap[_tgeType];
        }
        return false;
    }

    /// <summary>
    /// 初始化tge的状态,当前组别默认是创建模式
    /// </summary>
    /// <returns></returns>
    public bool initTgeState()
    {
        bool hasTgeOn = false;
        // After construction the map already holds CREATE_MODE and CREATE_NON_AI_ACTOR, so those
        // two are what this loop checks.
        foreach (var key in mutexTgeMap.Values)
        {
            if (key)
            {
                hasTgeOn = true;
                break;
            }
        }

        if (hasTgeOn)
        {
            //已有状态
            return false;
        }

        // With no toggle on, the group defaults to create mode.
        setBattleTgeState(EWCGTestBattleToggle.CREATE_MODE, true);
        return true;
    }

    /// <summary>
    /// 设置类型的TGE状态
    /// </summary>
    /// <param name="_tgeType"></param>
    /// <param name="_isOn"></param>
    public void setBattleTgeState(EWCGTestBattleToggle _tgeType, bool _isOn)
    {        
        mutexTgeMap[_tgeType] = _isOn;    
        // The keys are copied into a new list before the loop so the loop can write to the
        // dictionary. For example, with CREATE_MODE on, setting CREATE_NON_AI_ACTOR to true turns
        // CREATE_MODE off. Turning a toggle off affects only that key.
        if(_isOn)
        {
            //开启状态下,自动关闭互斥TGE
            foreach (var key in new List<EWCGTestBattleToggle>(mutexTgeMap.Keys))
            {
                if(key == _tgeType)
                {
                    continue;
                }
                mutexTgeMap[key] = false;
            }
        }
    }

    /// <summary>
    /// 切换TGE的状态
    /// </summary>
    /// <param name="_tgeType"></param>
    public void toggleBattleTgeState(EWCGTestBattleToggle _tgeType)
    {
        // Flips the current value; when the result is on, every other key in the map is cleared,
        // as in setBattleTgeState.
        bool tgeIson = getTgeState(_tgeType);
        tgeIson = !tgeIson;
        mutexTgeMap[_tgeType] = tgeIson;
        if(tgeIson)
        {
            //开启状态下,自动关闭互斥TGE
            foreach (var key in new List<EWCGTestBattleToggle>(mutexTgeMap.Keys))
            {
                if (key == _tgeType)
                {
                    continue;
                }
                mutexTgeMap[key] = false;
            }
        }
    }

    /// <summary>
    /// 重置所有互斥TGE
    /// </summary>
    public void resetAllMutexToggle()
    {
        // Writing these two keys also creates them in a fresh map, which is what initTgeState
        // relies on.
        mutexTgeMap[EWCGTestBattleToggle.CREATE_MODE] = false;
        mutexTgeMap[EWCGTestBattleToggle.CREATE_NON_AI_ACTOR] = false;
    }

    /// <summary>
    /// 重置数据
    /// </summary>
    public void reset()
    {
        // Clears the actor, its level data and the arms data. The race id, level and the
        // infinite-HP and battle-mode flags are kept.
        _m_arActorRef = null;
        _m_alActorLevel = null;

        //清空关联数据
        _m_lActorInfo = new List<string>();
        _m_dTestBattleGroupArmsInfo = new Dictionary<long, int>();

        _m_dTestBattleGroupArmsInfo = new Dictionary<long, int>();

        //tge
        resetAllMutexToggle();
    }

    /// <summary>
    /// 增加测试阵营的兵种数据信息
    /// </summary>
    /// <param name="_armsID"></param>
    /// <param name="_value"></param>
    /// <param name="_isClear"></param>
    public void updateOpDataArmsInfo(long _armsID, int _value, bool _isClear)
    {
        // The display list is rebuilt from scratch on every call.
        if (_m_lActorInfo == null)
        {
            _m_lActorInfo = new List<string>();
        }
        _m_lActorInfo.Clear();
        if (!_isClear)
        {
            if (_m_dTestBattleGroupArmsInfo == null)
            {
                _m_dTestBattleGroupArmsInfo = new Dictionary<long, int>();
            }
            if (_m_dTestBattleGroupArmsInfo.ContainsKey(_armsID))
            {
                // Values for the same id add up: calling with (5, 3) and then (5, 2) stores 5 → 5,
                // shown as the line "5\t5".
                _m_dTestBattleGroupArmsInfo[_armsID] += _value;
            }
            else
            {
                _m_dTestBattleGroupArmsInfo.Add(_armsID, _value);
            }

            // Produces one line per arms id, formatted as id, a tab, then the total, in dictionary
            // enumeration order.
            foreach (var kvp in _m_dTestBattleGroupArmsInfo)
            {
                System.Text.StringBuilder sbInfo = new System.Text.StringBuilder();
                sbInfo.Append(kvp.Key);
                sbInfo.Append("\t");
                sbInfo.Append(kvp.Value);
                _m_lActorInfo.Add(sbInfo.ToString());
            }
        }
        else if (_m_dTestBattleGroupArmsInfo != null)
        {
            // When _isClear is true, _armsID and _value are ignored, and both the totals and the
            // display lines end up empty.
            _m_dTestBattleGroupArmsInfo.Clear();
        }

        // Raised on the manager singleton after every update, clears included.
        if (WCGSingleton<WCGTestBattleOpMgr>.instance.onUpdateOpDataArmsInfo != null)
        {
            WCGSingleton<WCGTestBattleOpMgr>.instance.onUpdateOpDataArmsInfo(this);
        }
    }
}
