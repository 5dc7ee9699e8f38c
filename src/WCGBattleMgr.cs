/*
 * Runs one battle: it holds the teams, camps, actors, bullets and command queues, and steps the
 * game logic in fixed 100 ms ticks. The logic side runs in _t_battleTick, on a worker thread or,
 * when drawDebug is set, as a main-loop task. The main-loop side runs in battleFrameTick, which
 * moves a smoothed render clock, runs view updates and queued tick tasks, and then wakes the logic
 * side through an event. _m_mLogicMutex guards the game state and _m_mTimeMutex guards the clock
 * fields. Actor removal is split in two: data is dropped on the logic side and views on the main
 * side. A battle is built by the constructor, initBattleData and initUnits, started with
 * beginBattle or rebuilt from a snapshot with beginFromBattleInfo, and stopped with end or Clear.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GarvaFen;
using System.Threading;

/// <summary>
/// Provides the _IWCGRndMaker side through Random, which draws from the seeded _m_sRandSeed
/// generator shared by all battle logic.
/// </summary>
public class WCGBattleMgr: _IWCGRndMaker
{
    /// <summary>
    /// Length of one logic step. _logicTimeMS only ever moves by this amount, and the render clock
    /// is capped at one step past it.
    /// </summary>
    public const int tickIntervalMs = 100;
    /// <summary>
    /// The time the next logic step will carry, e.g. 5100 when the last processed step is 5000.
    /// </summary>
    public long _nextLogicTimeMS
    {
        get { return _m_lLogicTimeMS + tickIntervalMs; }
    }
    /// <summary>
    /// Serial counters hand out ids by post-increment. They are reset to 1 by initUnits and
    /// restored from a snapshot by beginFromBattleInfo, so ids keep counting from the saved point
    /// after a reload. g_lOperationSerialize is not reset here.
    /// </summary>
    private long g_lBuffSerialize = 0;
    private long g_lActionSerialize = 0;
    private long g_lActorSid = 0;
    private long g_lOperationSerialize = 0;

    /// <summary>
    /// Battle start on the logic timeline. It comes from the server time in beginBattle or from the
    /// snapshot, and battleProcessTime and calculateProcessTime measure from it.
    /// </summary>
    protected long _m_lStartTime = 0;

    /// <summary>
    /// Shared random generator. It is reseeded with the server time in beginBattle and with the
    /// saved seed in beginFromBattleInfo, so every later Random call depends on that seed and on
    /// the order of calls.
    /// </summary>
    protected WCGRandomGen _m_sRandSeed;
    /// <summary>
    /// Time of the last logic step processed. It moves only inside the tick loop, in steps of
    /// tickIntervalMs, while _m_mTimeMutex is held.
    /// </summary>
    protected long _m_lLogicTimeMS;
    /// <summary>
    /// Target clock that the logic thread tries to reach. It grows by wall time times the time
    /// scale and may be clamped to the server's expected window, and the tick loop runs steps until
    /// _m_lLogicTimeMS is within one interval of it.
    /// </summary>
    protected long _m_lThreadLogicTimeMS;
    /// <summary>
    /// Wall-clock reading of the previous tick, from ALCommon.getNowTimeMill. The gap to the next
    /// reading, times the time scale, is what advances _m_lThreadLogicTimeMS.
    /// </summary>
    protected long _m_lLastFrameTimeMS;
    /// <summary>
    /// Upper bound for frameTimeMS, always set to _m_lLogicTimeMS plus one interval. It keeps
    /// rendering from running ahead of logic that has not been computed yet.
    /// </summary>
    protected long _m_lMaxViewTimeMS;
    /// <summary>
    /// Render clock as a double. It advances each frame by scaled unscaledDeltaTime and is clamped
    /// to the range [_m_lLogicTimeMS, _m_lMaxViewTimeMS - 1].
    /// </summary>
    protected double frameTimeMS = 0;
    protected float _m_fTimeScale;

    /// <summary>
    /// Held only briefly, around reads and writes of the clock fields, by both the logic tick and
    /// the frame tick.
    /// </summary>
    protected System.Threading.Mutex _m_mTimeMutex = new System.Threading.Mutex();
    /// <summary>
    /// Held by the logic thread for a whole _t_battleTick and by beginFromBattleInfo. The frame
    /// tick only tries it without waiting, so view work is skipped on frames where logic is
    /// running.
    /// </summary>
    protected System.Threading.Mutex _m_mLogicMutex = new System.Threading.Mutex();
    /// <summary>
    /// Auto-reset event that battleFrameTick and end set. It releases one wait in
    /// _waitThreadSingle.
    /// </summary>
    protected System.Threading.AutoResetEvent _m_sLogicEvent = new System.Threading.AutoResetEvent(false);

    /// <summary>
    /// Window the server expects the client clock to be in: [respect, respectNext). A value of -1,
    /// or any value that is not positive, turns the clamp in _t_battleTick off.
    /// </summary>
    protected long _m_lRespectLogicTimeMS = -1;
    protected long _m_lRespectNextLogicTimeMS = -1;
    protected long _m_lNeedReloadTimeMS = 3000;		// 一旦本地时间与服务器时间相差（慢）大于3秒，就认为是时间线错误

    /// <summary>
    /// Elapsed logic time since the battle start. For example, logic time 65000 with a start of
    /// 5000 gives 60000.
    /// </summary>
    public long battleProcessTime {
        get {
            return _m_lLogicTimeMS - _m_lStartTime;
        }
    }

    public long _logicTimeMS
    {
        get { return _m_lLogicTimeMS; }
    }

    /// <summary>
    /// Converts an absolute timeline value to time since the battle start, using the same base as
    /// battleProcessTime.
    /// </summary>
    public long calculateProcessTime(long _timeline)
    {
        return _timeline - _m_lStartTime;
    }

    public double FrameTimeMS
    {
        get { return frameTimeMS; }
    }

    public bool isPause
    {
        get { return _m_bPause; }
    }

	

    /// <summary>
    /// Increased by beginBattle and by every end(). Tick tasks are created with the value current
    /// at start, so each start gives its tasks a new number.
    /// </summary>
    protected int _m_iBattleSerialize = 0;
    protected long _m_lBattleId = 0;
    protected _AWCGGStageBattle _m_sStage;
    protected WCGPreLoadMgr _m_sPreloadMgr;
    protected WCGPlaySfxMgr _m_sSfxMgr;
    protected WCGActorModelCacheMgr _m_sActorCacheMgr;
    protected WCGBattleCacheMgr _m_cmCacheMgr;
    protected WCGMapRefObj _m_sMapRef;
    protected WCGBattleInfo _m_sBattleInfo;
    protected WCGActorCommandMgr commandMgr;
    /// <summary>
    /// Separate queue for commands from the server. In each logic step it is ticked before
    /// commandMgr, the player's own commands.
    /// </summary>
    protected WCGActorCommandMgr serverCommandMgr;
    protected WCGBattleMapMgr _m_sBattleMap;
    protected List<WCGBattleTeam> _m_lTeamList = new List<WCGBattleTeam>();
    protected List<WCGBattleCampInfo> _m_lCampList = new List<WCGBattleCampInfo>();
    protected WCGBattleTriggerMgr battleTriggerMgr;
    protected WCGBattleAreaMgr _m_amAreaMgr;

    protected List<WCGActorLogic> _m_lActorList = new List<WCGActorLogic>();
    /// <summary>
    /// Actors that were removed from play while some ReferenceCount was still above zero. GetActor
    /// still finds them, snapshots save them, and _removeDisableActorData drops each one once its
    /// count reaches zero.
    /// </summary>
    protected List<WCGActorLogic> _m_lNeedDelList = new List<WCGActorLogic>();
    protected bool _m_bPause = false;

    /// <summary>
    /// Filled through addNeedRefreshViewActor and drained at the start of each logic tick by
    /// _logicCheckView.
    /// </summary>
    protected List<WCGActorLogic> _m_lNeedRefreshViewList = new List<WCGActorLogic>();
    /// <summary>
    /// Points queued for a temporary reveal. _logicCheckView shows them and moves them into
    /// _m_lTmpShowPointList, which is ordered by the time they were shown so expired entries form a
    /// prefix.
    /// </summary>
    protected List<WCGBattleTmpShowPointInfo> _m_lNeedTmpShowPointList = new List<WCGBattleTmpShowPointInfo>();
    protected List<WCGBattleTmpShowPointInfo> _m_lTmpShowPointList = new List<WCGBattleTmpShowPointInfo>();
    protected WCGTmpShowPointInfoCache _m_cTmpPointCache;

    /// <summary>
    /// Actors whose views still have to be discarded. The logic thread adds to this list and the
    /// main thread drains it, so every access goes through lock.
    /// </summary>
    protected List<WCGActorLogic> _m_lTempRemoveList = new List<WCGActorLogic>();
    /// <summary>
    /// Actors whose data must leave _m_lActorList at the end of the current logic step. Only the
    /// logic side touches this list, so it has no lock.
    /// </summary>
    protected List<WCGActorLogic> _m_lTempRemoveDataList = new List<WCGActorLogic>();
    protected List<WCGBasicBullet> _m_lBulletList = new List<WCGBasicBullet>();

    //自动复活
    protected bool _m_bIsAutoResurrectActor = false;
    //自动复活状态改变通知
    protected Action<bool> _m_dAutoResurrectChg;
	
	/// <summary>
	/// Seconds of unscaled time gathered by timerCheck. It fires onTimerCheck once this reaches the
	/// 0.3 s duration.
	/// </summary>
	protected float  _m_fTimerCheckTag = 0;
    protected float _m_fTimerCheckDuration = 0.3f;

    protected int _m_iMaxTeamSkillNum = 0;
    protected List<long> _m_lTeamSkillList = new List<long>();
    protected List<WCGSimpleActorInfo> _m_lCptLvlExtraCarryList = new List<WCGSimpleActorInfo>();

    /// <summary>
    /// Builds the helper managers and the two command queues and looks up the map config. A missing
    /// map is only logged, so later MapRef-based calls must handle null. Teams, camps and actors
    /// are not made here; that is the job of initBattleData and initUnits.
    /// </summary>
    public WCGBattleMgr(_AWCGGStageBattle _stage, long _mapId, long _battleId,
        float _timeScale, List<long> _teamSkillList, int _maxTeamSkillNum,
        List<WCGSimpleActorInfo> _extraCarryList, List<EWCGWndType> _wndType)
	{
        _m_sPreloadMgr = new WCGPreLoadMgr(this);
        _m_sActorCacheMgr = new WCGActorModelCacheMgr(this);
        _m_cmCacheMgr = new WCGBattleCacheMgr(this);
		_m_sSfxMgr = new WCGPlaySfxMgr(this);
        _m_sStage = _stage;
        _m_sMapRef = WCGSingleton<WCGRefCoreMgr>.instance.mapMap.getRef(_mapId);
        if (_m_sMapRef == null)
        {
            Debug.LogError("mapRef load error ! mapId :" + _mapId);
        }
        _m_lBattleId = _battleId;
        commandMgr = new WCGActorCommandMgr(this);
        serverCommandMgr = new WCGActorCommandMgr(this);
        _m_sBattleMap = new WCGBattleMapMgr();
        _m_sBattleInfo = new WCGBattleInfo();
        battleTriggerMgr = new WCGBattleTriggerMgr();
        _m_amAreaMgr = new WCGBattleAreaMgr(this, 9);
        _m_fTimeScale = _timeScale;
        // A time scale of zero or below would stop the clock or run it backwards, and it is later
        // a divisor, so such a value falls back to normal speed, 1.
        if (_m_fTimeScale <= 0)
        {
            _m_fTimeScale = 1;
        }
        _m_bIsBattleStart = false;
        // Holds server commands that arrive before the battle has started. onBattleStart moves
        // them into serverCommandMgr.
        _m_lCacheCommand = new List<_ABasicCommand>();

        _m_iMaxTeamSkillNum = _maxTeamSkillNum;
        _m_lTeamSkillList = _teamSkillList;
        _m_lCptLvlExtraCarryList = _extraCarryList;
        _m_lHideWndTypeList = _wndType;
        _m_cTmpPointCache = new WCGTmpShowPointInfoCache();
        _m_cTmpPointCache.init(new WCGBattleTmpShowPointInfo());
	}
    public int battleSerialize
    {
        get { return _m_iBattleSerialize; }
    }

    public float timeScale {
        get {
            return _m_fTimeScale;
        }
    }

    public long battleId
    {
        get { return _m_lBattleId; }
    }

    public _AWCGGStageBattle Stage
    {
        get { return _m_sStage; }
    }

    public WCGPreLoadMgr PreloadMgr
    {
        get { return _m_sPreloadMgr; }
    }

    public WCGActorModelCacheMgr actorCacheMgr {
        get {
            return _m_sActorCacheMgr;
        }
    }

    public WCGBattleCacheMgr cacheMgr {
        get {
            return _m_cmCacheMgr;
        }
    }

	public WCGPlaySfxMgr SfxMgr
	{
		get { return _m_sSfxMgr; }
	}

	public WCGBattleMapMgr Map
    {
        get { return _m_sBattleMap; }
    }

    public WCGMapRefObj MapRef
    {
        get { return _m_sMapRef; }
    }

    public WCGBattleInfo BattleInfo
    {
        get { return _m_sBattleInfo; }
    }

    public WCGBattleTriggerMgr BattleTrigger
    {
        get { return battleTriggerMgr; }
    }

    public WCGBattleAreaMgr areaMgr {
        get {
            return _m_amAreaMgr;
        }
    }

    public List<long> TeamSkillList {
        get { return _m_lTeamSkillList; }
    }

    public int MaxTeamSkillNum {
        get { return _m_iMaxTeamSkillNum; }
    }

    public List<WCGSimpleActorInfo> CptLveExtraCarryList {
        get { return _m_lCptLvlExtraCarryList; }
    }

    public bool isAutoResurrectActor
    {
        get { return _m_bIsAutoResurrectActor; }
    }

    public Action<bool> onAutoResurrectChg
    {
        get { return _m_dAutoResurrectChg; }
        set { _m_dAutoResurrectChg = value; }
    }

    protected bool _m_bIsBattleStart;
    public bool isBattleStart
    {
        get { return _m_bIsBattleStart; }
    }

    protected List<_ABasicCommand> _m_lCacheCommand;

    /// <summary>
    /// Worker thread running WCGBattleTickTask.deal. A new one is started on each beginBattle or
    /// beginFromBattleInfo when drawDebug is off.
    /// </summary>
    protected System.Threading.Thread _m_tTickThread;

    public List<EWCGWndType> _m_lHideWndTypeList;
    public List<EWCGWndType> HideWndTypeList {
        get {
            return _m_lHideWndTypeList;
        }
    }

    // 服务器最近一次死亡校验: tick, 死亡单位sid, 该tick之前的随机种子
    protected long _m_lNCLastCheckDieTick;
    protected long _m_lNCLastCheckDieSid;
    protected long _m_lNCLastCheckDiePreRandSeed;

    public void setNCLastCheckDieInfo(long _tickTime, long _dieSid, long _preRandSeed) {
        _m_lNCLastCheckDieTick = _tickTime;
        _m_lNCLastCheckDieSid = _dieSid;
        _m_lNCLastCheckDiePreRandSeed = _preRandSeed;
    }

    // 获取队伍中正在执行操作的单位
    public void getOperationDoingActorList(WCGBattleTeam _team, List<WCGActorLogic> _recList) {
        // The caller's list is always emptied first, so a null team yields an empty list rather
        // than stale contents.
        _recList.Clear();
        if (_team == null) {
            return;
        }
        for (int i = 0; i < _team.ActorMgr.Count; i++) {
            WCGActorLogic actor = _team.ActorMgr[i];
            if (actor.OperationInfo != null && actor.OperationInfo.isOpIng) {
                _recList.Add(actor);
            }
        }
    }

    // 战斗UI窗口是否可用 (不在隐藏列表中)
    public bool judgeWndEnable(EWCGWndType _type) {
        // A null hide list means no window is hidden, so every type counts as enabled.
        return null == _m_lHideWndTypeList || !_m_lHideWndTypeList.Contains(_type);
    }

    // 设置战斗UI窗口显隐; the list is copied first, as it may be the dungeon table's own list.
    public void setWndState(EWCGWndType _type, bool _isShow) {
        _m_lHideWndTypeList = null == _m_lHideWndTypeList ? new List<EWCGWndType>() : new List<EWCGWndType>(_m_lHideWndTypeList);
        // Removing before the optional Add keeps at most one entry per window type, no matter how
        // often this is called.
        _m_lHideWndTypeList.Remove(_type);
        if (!_isShow) {
            _m_lHideWndTypeList.Add(_type);
        }
        // Passes the new state on to the UI control manager after the local list is updated, so
        // judgeWndEnable and the UI agree.
        WCGSingleton<WCGUIExplicitControlMgr>.instance.setWndEnable(_type, _isShow);
    }

	public WCGCampObj getCamObj(int _index)
	{
        if (_m_sMapRef == null || _m_sMapRef.camp_list == null)
        {
            return null;
        }
        // An index past the end is clamped to the last camp. For example, index 5 with 3 camps
        // returns camp 2. Negative indexes are not clamped.
        return _m_sMapRef.camp_list[Mathf.Min(_index, _m_sMapRef.camp_list.Count - 1)];
	}

    public int Count
    {
        get { return _m_lTeamList.Count; }
    }

    public int CamObjCount
    {
        get { return _m_sMapRef.camp_list.Count; }
    }

    public WCGBattleTeam this[int index]
    {
        get { return _m_lTeamList[index]; }
    }
    protected WCGBattleTeam _m_tSelfTeam;
    public WCGBattleTeam SelfTeam
    {
        get { return _m_tSelfTeam; }
    }
    protected Action _m_dOnSelfGroupChg;
    public Action onSelfGroupChg
    {
        get { return _m_dOnSelfGroupChg; }
        set { _m_dOnSelfGroupChg = value; }
    }
    /// <summary>
    /// Builds one team per map group, in groupList order, then one camp per map camp, then the map
    /// and area grid. It must run before initUnits and beginBattle, because those look teams up
    /// with GetTeam.
    /// </summary>
    public void initBattleData()
    {
        if (_m_sBattleInfo == null || MapRef == null) return;
        _m_lTeamList.Clear();
        for (int i = 0; i < MapRef.groupList.Count; i++)
        {
            WCGMapGroupObj tGroup = MapRef.groupList[i];
            _AWCGOpponent opponentObj = _m_sBattleInfo.GetPlayer(tGroup);
            if (opponentObj == null)
            {
                _m_lTeamList.Add(new WCGBattleTeam(this, tGroup));
                continue;
            }
            _m_lTeamList.Add(new WCGBattleTeam(this, opponentObj, tGroup));
            if (opponentObj.isCurPlayer)
            {
                // Index i is valid here because each pass adds exactly one team, so
                // _m_lTeamList[i] is the team just added.
                _m_tSelfTeam = _m_lTeamList[i];
            }
        }

        _m_lCampList.Clear();
        for (int i = 0; i < MapRef.camp_list.Count; i++) {
            WCGBattleCampInfo campInfo = new WCGBattleCampInfo(this, MapRef.camp_list[i]);
            _m_lCampList.Add(campInfo);
            // The camp's share_group team is added before its group_list teams. If the share team
            // is missing, the continue skips the whole group_list of that camp as well.
            WCGBattleTeam team = GetTeam(campInfo.campObj.share_group);
            if (team == null) {
                Debug.LogError("Can not find team: " + campInfo.campObj.share_group);
                continue;
            }
            campInfo.addTeam(team);
            for (int j = 0; j < campInfo.campObj.group_list.Count; j++) {
                team = GetTeam(campInfo.campObj.group_list[j]);
                if (team == null) {
                    Debug.LogError("Can not find team: " + campInfo.campObj.group_list[j]);
                    continue;
                }
                campInfo.addTeam(team);
            }
        }


        // The area manager is sized from the map built here, so the map must be initialised first.
        _m_sBattleMap.Init(this, _m_sPreloadMgr.GetTerrain(MapRef.terrian));
        _m_amAreaMgr.init(_m_sBattleMap.mapWidth, _m_sBattleMap.mapLength);
		WCGBattleTeamRecOpMgr.instance.init();
		WCGBattleTeamSchOpMgr.instance.init();
    }

    /// <summary>
    /// Creates the map's starting mobs as pre-initialised actors with no position logic or AI yet.
    /// beginBattle completes them with InitLogic, initAI and OnBirth.
    /// </summary>
    public void initUnits()
    {
        if (_m_sBattleInfo == null || MapRef == null) return;
        // Resets every serial counter so the first actor, buff and action ids are 1. That gives
        // the same ids in each fresh battle.
        InitActorSid(1);
        InitBuffSid(1);
        IniActionSid(1);
        for (int i = 0; i < MapRef.mobList.Count; i++)
        {
            WCGMobObj tMob = MapRef.mobList[i];
            WCGBattleTeam tTeam = GetTeam(tMob.groupId);
            if (tTeam == null)
            {
                Debug.LogError("owen看下初始单位是不是配了一个不存在的group,  没有队伍怎么创建单位???  错误的groupId" + tMob.groupId);
                continue;
            }

            long tActorId = WCGRaceRefObj.GetActorID(tTeam.RaceObj, tMob.unit_type, tMob.mobId);
            // Uses the overload that takes the next actor sid. Mobs whose group has no team are
            // skipped and use up no sid.
            PreCreateActor(tTeam, tActorId, tMob.level, tMob);
        }
    }

    /// <summary>
    /// Writes the whole battle state into one protocol message: clocks, random seed, serial
    /// counters, map areas, teams, camps, live and pending-delete actors, bullets, both command
    /// queues and map fields. beginFromBattleInfo reads back the same parts.
    /// </summary>
    public ZALSALIO.p010_BattleOp.ZALSALIO_010_002_CurBattleInfo toBattleInfo() {
        ZALSALIO.p010_BattleOp.ZALSALIO_010_002_CurBattleInfo tMsg = new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_CurBattleInfo();

        tMsg.setCurBattleTickTime(_m_lLogicTimeMS);
        tMsg.setBattleStartTickTime(_m_lStartTime);
        // Stores the generator's Previous value. beginFromBattleInfo seeds a new WCGRandomGen with
        // it when restoring.
        tMsg.setRandSeed(_m_sRandSeed.Previous);

        tMsg.setActorStartSerialize(g_lActorSid);
        tMsg.setBuffStartSerialize(g_lBuffSerialize);
        tMsg.setActionStartSerialize(g_lActionSerialize);

        _m_sBattleMap.toAreaInfoList(tMsg.getAreaInfoList());

        for (int i = 0; i < _m_lTeamList.Count; i++) {
            tMsg.addTeamList(_m_lTeamList[i].toTeamInfo());
        }
        for (int i = 0; i < _m_lCampList.Count; i++) {
            tMsg.addCampList(_m_lCampList[i].toProtocol());
        }
        for (int i = 0; i < _m_lActorList.Count;i++ ) {
            tMsg.addActorList(_m_lActorList[i].toInerActor());
        }
        for (int i = 0; i < _m_lNeedDelList.Count; i++) {
            tMsg.addNeedRemoveActorList(_m_lNeedDelList[i].toInerActor());
        }
        for (int i = 0; i < _m_lBulletList.Count; i++) {
            tMsg.addBulletInfoList(_m_lBulletList[i].toBulletInfo());
        }

        commandMgr.toCommandInfoList(tMsg.getBattleCommandInfoList());
        serverCommandMgr.toCommandInfoList(tMsg.getServerCommandInfoList());
        areaMgr.toProtocol(tMsg.getMapFieldList());
        return tMsg;
    }
    internal WCGBattleCampInfo getCampById(int _campID)
    {
        for (int i = 0; i < _m_lCampList.Count;i++ )
        {
            if (_m_lCampList[i].CampID == _campID)
            {
                return _m_lCampList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Rebuilds a running battle from a toBattleInfo message. It stops the current run, clears
    /// commands, bullets and actors under the logic mutex, restores clocks, actors, bullets, teams,
    /// camps, commands, map state, serials and seed, and then restarts the tick tasks.
    /// </summary>
    public void beginFromBattleInfo(ZALSALIO.p010_BattleOp.ZALSALIO_010_002_CurBattleInfo _msg) {
        // end() raises the battle serial and clears _m_bIsBattleStart, so addTickTask and
        // addRefreshPointInfo run work at once during the restore instead of queuing it.
        end();

        _m_mLogicMutex.WaitOne();
        try {

        commandMgr.Clear();
        serverCommandMgr.Clear();

        clearAllBullet();
        clearActor();

        _m_mTimeMutex.WaitOne();
        try {
            _m_lLogicTimeMS = _msg.getCurBattleTickTime();
            // The render cap is set one interval ahead, as the tick loop does, so the frame clock
            // can move smoothly from the restored time.
            _m_lMaxViewTimeMS = _m_lLogicTimeMS + tickIntervalMs;
            _m_lThreadLogicTimeMS = _m_lLogicTimeMS;
            // Resetting the wall-clock base means the next logic tick measures only time that
            // passes after the restore.
            _m_lLastFrameTimeMS = ALCommon.getNowTimeMill();
            _m_lStartTime = _msg.getBattleStartTickTime();
            frameTimeMS = _msg.getCurBattleTickTime();
        } finally {
            _m_mTimeMutex.ReleaseMutex();
        }
        // Sets the expected window to [tick - 100, tick) on a live game; replays skip this.
        setRespectTime(_msg.getCurBattleTickTime());
        WCGFpsAndPingMgr.instance.startRoomHeartPack(this);
        // This clears the window just set by setRespectTime, so the network clamp in _t_battleTick
        // stays off until setRespectTime is called again.
        _resetAddSpeedTime();

        // Drops server commands timed before the restored logic time. The queue was cleared above,
        // so at this point the call works on an empty queue.
        serverCommandMgr.ClearBeforeTime(_m_lLogicTimeMS);

        for (int i = 0; i < _m_lTeamList.Count; i++) {
            _m_lTeamList[i].CardMgr.resetBattleInfo();
        }

        // Pending-delete actors are created before live ones. Each successful create appends to
        // its list, which clearActor emptied, in message order.
        for (int i = 0; i < _msg.getNeedRemoveActorList().Count; i++) {
            ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_Actor tActor = _msg.getNeedRemoveActorList()[i];
            CreateNeedDelActor(tActor.getSid(), GetTeam(tActor.getGroupId()), tActor.getActorId(), tActor.getAcotrLvl(), _m_sMapRef.getMobObj(tActor.getMapMobId()));
        }
        for (int i = 0; i < _msg.getActorList().Count; i++) {
            ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_Actor tActor = _msg.getActorList()[i];
            PreCreateActor(tActor.getSid(), GetTeam(tActor.getGroupId()), tActor.getActorId(), tActor.getAcotrLvl(), _m_sMapRef.getMobObj(tActor.getMapMobId()));
        }


        // Pairs message entries with the actors just created by position. This depends on each
        // create call above having appended exactly one actor in the same order.
        for (int i = 0; i < _msg.getNeedRemoveActorList().Count; i++) {
            WCGActorLogic tActorLogic = _m_lNeedDelList[i];
            tActorLogic.fromInerActor(_msg.getNeedRemoveActorList()[i]);
        }
        for (int i = 0; i < _msg.getActorList().Count; i++) {
            WCGActorLogic tActorLogic = _m_lActorList[i];
            tActorLogic.fromInerActor(_msg.getActorList()[i]);
            // After the live actor's state is loaded, it is registered with its team at the
            // restored time.
            tActorLogic.BelongTeam.initAddActor(tActorLogic, _m_lLogicTimeMS);
        }

        for (int i = 0; i < _msg.getBulletInfoList().Count; i++) {
            _m_lBulletList.Add(WCGBasicBullet.fromBulletInfo(this, _msg.getBulletInfoList()[i]));
        }
        for (int i = 0; i < _msg.getTeamList().Count; i++) {
            ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_Team wet = _msg.getTeamList()[i];
            GetTeam(wet.getGroupId()).fromTeamInfo(wet);
        }
        for (int i = 0; i < _msg.getCampList().Count; i++) {
            ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_Camp wic = _msg.getCampList()[i];
            WCGBattleCampInfo tCampInfo =  GetCampInfo(wic.getCampId());
            if (tCampInfo != null) {
                tCampInfo.fromProtocol(wic);
            }
        }

        areaMgr.fromProtocol(_msg.getMapFieldList());
        serverCommandMgr.fromCommandInfoList(this, _msg.getServerCommandInfoList());
        commandMgr.fromCommandInfoList(this, _msg.getBattleCommandInfoList());

        _m_sBattleMap.fromInfoList(_msg.getAreaInfoList());

        // Counters are restored only after the actors exist, because the create calls above pass
        // explicit sids and do not advance them.
        InitActorSid(_msg.getActorStartSerialize());
        InitBuffSid(_msg.getBuffStartSerialize());
        IniActionSid(_msg.getActionStartSerialize());

        // Reseeding from the saved value makes the random sequence go on from the snapshot point.
        _m_sRandSeed = new WCGRandomGen(_msg.getRandSeed());

        // Queued tasks from before the restore are discarded before the new logic task is made.
        clearTickTaskAllInfo();
        WCGBattleTickTask tickTask = new WCGBattleTickTask(this, _m_iBattleSerialize);
        // With drawDebug set, logic runs as a main-loop task instead of on its own thread. The
        // frame and audio tasks always run as main-loop tasks.
        if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.drawDebug) {
            ALMonoTaskMgr.instance.addNextFrameTask(tickTask);
        } else {
            _m_tTickThread = new Thread(tickTask.deal);
            _m_tTickThread.Start();
        }
        ALMonoTaskMgr.instance.addNextFrameTask(new WCGBattleFrameTickTask(this, _m_iBattleSerialize));
        ALMonoTaskMgr.instance.addNextFrameTask(new WCGBattleAudioTickTask(this, _m_iBattleSerialize));

        // Sets the started and unpaused flags and moves cached server commands that are later than
        // the restored time into the server queue.
        onBattleStart(_m_lLogicTimeMS);
        } finally {
            _m_mLogicMutex.ReleaseMutex();
        }
    }

    /// <summary>
    /// Tasks posted by either thread go into _m_lTickTaskList under lock, and the main thread moves
    /// them into the Dealing list to run them.
    /// </summary>
    protected List<_AWCGBasicTickMonoTask> _m_lTickTaskList = new List<_AWCGBasicTickMonoTask>();
    protected List<_AWCGBasicTickMonoTask> _m_lDealingTickTaskList = new List<_AWCGBasicTickMonoTask>();
    protected List<WCGPointInfo> _m_lNeedRefreshViewPointList = new List<WCGPointInfo>(1024);
    protected List<WCGPointInfo> _m_lDealingNeedRefreshViewPointList = new List<WCGPointInfo>(1024);
    /// <summary>
    /// Runs queued tick tasks and field-of-view refreshes on the main thread. Each list is copied
    /// and cleared under its lock, and the copies run outside the lock. Anything queued while they
    /// run waits for the next call, and the logic thread is never blocked by the work itself.
    /// </summary>
    private void _dealTickTask() {
        _m_lDealingTickTaskList.Clear();
        lock (_m_lTickTaskList) {
            _m_lDealingTickTaskList.AddRange(_m_lTickTaskList);
            _m_lTickTaskList.Clear();
        }
        for (int i = 0; i < _m_lDealingTickTaskList.Count; i++) {
            _m_lDealingTickTaskList[i].deal();
        }

        _m_lDealingNeedRefreshViewPointList.Clear();
        lock (_m_lNeedRefreshViewPointList) {
            _m_lDealingNeedRefreshViewPointList.AddRange(_m_lNeedRefreshViewPointList);
            _m_lNeedRefreshViewPointList.Clear();
        }
        for (int i = 0; i < _m_lDealingNeedRefreshViewPointList.Count; i++) {
            _m_lDealingNeedRefreshViewPointList[i]._refreshFieldOfView();
        }
    }
    /// <summary>
    /// Calls discard on every queued task and drops pending point refreshes without running them.
    /// </summary>
    public void clearTickTaskAllInfo() {
        lock (_m_lTickTaskList) {
            for (int i = 0; i < _m_lTickTaskList.Count; i++) {
                _m_lTickTaskList[i].discard();
            }
            _m_lTickTaskList.Clear();
        }
        lock (_m_lNeedRefreshViewPointList) {
            _m_lNeedRefreshViewPointList.Clear();
        }
    }

    /// <summary>
    /// After the battle has started, tasks are queued for the next main-thread _dealTickTask.
    /// Before that, or after end(), the task runs at once on the caller's thread.
    /// </summary>
    public void addTickTask(_AWCGBasicTickMonoTask _task) {
        if (_task == null) return;
        if (isBattleStart) {
            lock (_m_lTickTaskList) {
                _m_lTickTaskList.Add(_task);
            }
        }else{
            _task.deal();
        }
    }
    /// <summary>
    /// Same rule as addTickTask: points are queued while the battle runs and refreshed at once
    /// otherwise.
    /// </summary>
    public void addRefreshPointInfo(WCGPointInfo _point) {
        if (_point == null) return;
        if (isBattleStart) {
            lock (_m_lNeedRefreshViewPointList) {
                _m_lNeedRefreshViewPointList.Add(_point);
            }
        } else {
            _point._refreshFieldOfView();
        }
    }

    /// <summary>
    /// Marks the camp defeated and counts the camps still undefeated. The battle ends only when
    /// exactly one is left. If none are left, nothing more happens here.
    /// </summary>
    internal void campLose(int _campID, long _timeline)
    {
        WCGBattleCampInfo campInfo = getCampById(_campID);
        if (campInfo == null)
        {
            Debug.LogError("campLose invalid campid :" + _campID);
            return;
        }
        campInfo.IsDefeated = true;
        Debug.Log("输了:" + campInfo.CampID);
        List<WCGBattleCampInfo> temCampList = new List<WCGBattleCampInfo>();
        for (int i = 0; i < _m_lCampList.Count; i++)
        {
            if (!_m_lCampList[i].IsDefeated)
            {
                temCampList.Add(_m_lCampList[i]);
            }
        }
        if (1 == temCampList.Count)
        {
            // 战斗结束
            endBattle(temCampList[0],_timeline);
        }
    }

    /// <summary>
    /// Sets every team whose campInfo is the winner to WIN and all others to LOSE, then pauses the
    /// logic.
    /// </summary>
    private void endBattle(WCGBattleCampInfo _winCamp, long _timeline)
    {
        Debug.Log("获胜阵营 :" + _winCamp.CampID);
        for (int i = 0; i < _m_lTeamList.Count; i++)
        {
            WCGBattleTeam team = _m_lTeamList[i];
            if (team.campInfo == _winCamp)
            {
                team.TeamState = EWCGTeamState.WIN;
            }
            else
            {
                team.TeamState = EWCGTeamState.LOSE;
            }
        }
        Pause();
        Debug.Log("战斗结束了.......... 自己的group id: " + SelfTeam.GroupObj.id);
        // doLocalBattleEnd is handed to WCGCommonActionMonoTask.dealAction here. onLocalBattleEnd
        // calls it directly instead.
        WCGCommonActionMonoTask.dealAction(_AWCGGStageBattle.instance.doLocalBattleEnd);
    }

    /// <summary>
    /// Ends the battle at once with the given camp as winner, without checking the other camps. An
    /// unknown id is logged and ignored.
    /// </summary>
    internal void campWin(int _campID, long _timeline)
    {
        WCGBattleCampInfo campInfo = getCampById(_campID);
        if (campInfo == null)
        {
            Debug.LogError("campLose invalid campid :" + _campID);
            return;
        }
        endBattle(campInfo,_timeline);
    }

    /// <summary>
    /// Starts a fresh battle at the server's time. It sets all clocks and the seed from that time,
    /// finishes the pre-created actors, starts teams and camps, then launches the logic thread or
    /// task plus the frame and audio tasks.
    /// </summary>
    public void beginBattle(long _serverTime)
    {
        _m_mTimeMutex.WaitOne();
        try
        {
            // Start, logic, thread and frame clocks all begin at the same server time, so
            // battleProcessTime starts at 0.
            frameTimeMS = _m_lLogicTimeMS = _m_lStartTime = _m_lThreadLogicTimeMS = _serverTime;
            _m_lLastFrameTimeMS = ALCommon.getNowTimeMill();
        }
        finally
        {
            _m_mTimeMutex.ReleaseMutex();
        }
        setRespectTime(_m_lLogicTimeMS);
        // Clears the window that setRespectTime just set. Until the next setRespectTime call,
        // _t_battleTick runs without the network clamp.
        _resetAddSpeedTime();
        // The server time is the random seed, so clients that start with the same server time get
        // the same random sequence.
        _m_sRandSeed = new WCGRandomGen(_serverTime);
        _m_iBattleSerialize++;

        WCGFpsAndPingMgr.instance.startRoomHeartPack(this);

        WCGActorLogic temActorLogic = null;
        WCGMainAIRef tmpAI = null;
        WCGMainAIRef dAI = null;
        if (_m_lActorList != null)
        {
            // Only actors created from a map mob are set up here, at the mob's position in DEFENCE
            // state. Actors without mobObj keep their pre-initialised state.
            for (int i = 0; i < _m_lActorList.Count; i++)
            {
                temActorLogic = _m_lActorList[i];
                if (temActorLogic == null || temActorLogic.mobObj == null)
                {
                    continue;
                }
                tmpAI = _m_sPreloadMgr.GetAI(temActorLogic.ActorLevel.aiId);
                dAI = _m_sPreloadMgr.GetAI(temActorLogic.ActorLevel.defence_ai_id);
                temActorLogic.InitLogic(temActorLogic.mobObj.pos, tmpAI, dAI, temActorLogic, EWCGActorOpState.DEFENCE, _m_lLogicTimeMS);
                if(temActorLogic != null) {
                    ActorInfoLog.AddLog(_m_lLogicTimeMS, temActorLogic, ActorInfoLog.LogType.INFO);
                }
            }
        }


        //开始初始化AI
        List<WCGActorLogic> _cache = new List<WCGActorLogic>();
        // AI start and OnBirth run over a copy. Actors added to _m_lActorList during these calls
        // are not visited, and the loop bound stays fixed.
        _cache.AddRange(_m_lActorList);
        for (int i = 0, _n = _cache.Count; i < _n; i++)
        {
            temActorLogic = _cache[i];
            if (temActorLogic == null)
            {
                continue;
            }
            if (temActorLogic.AI != null)
            {
                temActorLogic.AI.initAI(_m_lLogicTimeMS);
            }

            temActorLogic.OnBirth(_m_lLogicTimeMS);
        }

        for (int i = 0; i < _m_lTeamList.Count; i++)
        {
            _m_lTeamList[i].TeamState = EWCGTeamState.FIGHTING;
            _m_lTeamList[i].InitTeam();
            // With no extra-carry list, the team is still set to FIGHTING and initialised, but no
            // extra units are tried.
            if (_m_lCptLvlExtraCarryList == null) continue;
            // Any exception from setting up extra AI units is caught and logged, so one bad team
            // does not stop the battle from starting.
            try {
                _m_lTeamList[i].tryInitAiExtraCarryUnit(1000, _m_lCptLvlExtraCarryList);
            } catch (Exception) {
                Debug.LogError("EWCGDifficulty枚举和AI难度等级携带单位List对不上");
            }

        }

        for (int i = 0; i < _m_lCampList.Count; i++)
        {
            _m_lCampList[i].initCampInfo(_m_lLogicTimeMS);
        }
        // Discards tasks left from before, then starts the logic tick as a thread or main-loop
        // task according to drawDebug.
        clearTickTaskAllInfo();
        WCGBattleTickTask tickTask = new WCGBattleTickTask(this, _m_iBattleSerialize);
        if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.drawDebug) {
            ALMonoTaskMgr.instance.addNextFrameTask(tickTask);
        } else {
            _m_tTickThread = new Thread(tickTask.deal);
            _m_tTickThread.Start();
        }
        ALMonoTaskMgr.instance.addNextFrameTask(new WCGBattleFrameTickTask(this, _m_iBattleSerialize));
        ALMonoTaskMgr.instance.addNextFrameTask(new WCGBattleAudioTickTask(this, _m_iBattleSerialize));

        onBattleStart(_m_lLogicTimeMS);
    }

    /// <summary>
    /// Moves commands cached before the start into the server queue. Those timed at or before
    /// _timeline are dropped, since that step has already been reached.
    /// </summary>
    public void onBattleStart(long _timeline)
    {
        _m_bIsBattleStart = true;
        _m_bPause = false;
		WCGCameraController.instance.refreshFogInfo();
		WCGCameraController.instance.refreshFogOffset();
        for (int i = 0; i < _m_lCacheCommand.Count; i++)
        {
            if (_m_lCacheCommand[i].Timeline <= _timeline)
            {
                continue;
            }
            serverCommandMgr.AddCommand(_m_lCacheCommand[i], _m_lCacheCommand[i].Timeline);
        }
        _m_lCacheCommand.Clear();
    }

    /// <summary>
    /// Expects the client clock to lie between _time - 100 and _time. For example, _time 12000
    /// gives the window [11900, 12000). Replays never set it.
    /// </summary>
    public void setRespectTime(long _time)
    {
        if (_AWCGGStageBattle.instance.IsReplay) return;
        _m_lRespectLogicTimeMS = _time - tickIntervalMs;
        _m_lRespectNextLogicTimeMS = _time;
    }
    protected void _resetAddSpeedTime()
    {
        _m_lRespectLogicTimeMS = -1;
        _m_lRespectNextLogicTimeMS = -1;
    }

    /// <summary>
    /// Blocks until the frame tick or end() sets the event. The event auto-resets, so each Set
    /// releases one wait.
    /// </summary>
    protected internal void _waitThreadSingle()
    {
        _m_sLogicEvent.WaitOne();
    }
    /// <summary>
    /// Runs on the logic thread at the start of each tick. It refreshes queued actor views, shows
    /// queued temporary points, and clears temporary points shown 2000 ms or more ago.
    /// </summary>
    protected void _logicCheckView() {
        int i = 0;
        for(i=0;i< _m_lNeedRefreshViewList.Count;i++) {
            _m_lNeedRefreshViewList[i].PosMechine.doRefreshView();
        }
        _m_lNeedRefreshViewList.Clear();
        for(i=0;i< _m_lNeedTmpShowPointList.Count;i++)
        {
            _m_lNeedTmpShowPointList[i].tmpShow(_m_sBattleMap);
            _m_lTmpShowPointList.Add(_m_lNeedTmpShowPointList[i]);
        }
        _m_lNeedTmpShowPointList.Clear();
        // Stops at the first entry not yet expired, because entries were appended in show order.
        // With show times 1000, 1500 and 3000 at logic time 3600, the first two expire and i ends
        // at 2.
        for(i=0;i< _m_lTmpShowPointList.Count;i++)
        {
            if(_m_lLogicTimeMS - _m_lTmpShowPointList[i].showTimeMS >= 2000)
            {
                _m_lTmpShowPointList[i].clearTmpShow(_m_sBattleMap);
                _m_cTmpPointCache.pushBackCacheItem(_m_lTmpShowPointList[i]);
            }else {
                break;
            }
        }
        // Removes the expired prefix in one call. The expired items were already handed back to
        // the pool in the loop.
        _m_lTmpShowPointList.RemoveRange(0, i);
    }
    //*****计算战斗逻辑
    //战斗逻辑为WCGBattleTickTask线程执行
    //战斗Tick渲染为WCGBattleFrameTickTask主线程执行
    protected internal int _t_battleTick() {
        if (!_m_bIsBattleStart) return -1;
        _m_mLogicMutex.WaitOne();
        try {
            _logicCheckView();
            _m_mTimeMutex.WaitOne();
            try {
                long nowTime = ALCommon.getNowTimeMill();
                // While paused, the wall base and target clock are kept matched to the logic time,
                // so paused time never turns into a burst of catch-up steps after Start.
                if (_m_bPause) {
                    _m_lLastFrameTimeMS = nowTime;
                    _m_lThreadLogicTimeMS = _m_lLogicTimeMS;
                    return 10;
                }
                // Scaled wall time since the last tick. For example, 40 ms at scale 1.5 adds 60.
                _m_lThreadLogicTimeMS += (long)((nowTime - _m_lLastFrameTimeMS) * _m_fTimeScale);
                _m_lLastFrameTimeMS = nowTime;
                // On a network game with an active window, the target clock is held below
                // respectNext and pulled up when it lags too far behind respect.
                if (Stage.IsNetwork && _m_lRespectLogicTimeMS > 0) {
                    // Never runs into the next expected server step. For example, with respectNext
                    // 12000 the target is held at 11999, so the logic stops at 11900.
                    if (_m_lThreadLogicTimeMS >= _m_lRespectNextLogicTimeMS) {
                        _m_lThreadLogicTimeMS = _m_lRespectNextLogicTimeMS-1;
                    } else if (_m_lThreadLogicTimeMS < _m_lRespectLogicTimeMS) {
                        if (_m_lRespectLogicTimeMS - _m_lThreadLogicTimeMS > _m_lNeedReloadTimeMS) {
                            //客户端与服务端时间差值大于允许开启战斗录像回放的阈值
                            WCGCommonActionMonoTask.dealAction(_AWCGGStageBattle.instance.onTimeLineError);
                            Pause();
                            return 10;
                        }
                        // When the lag is larger than the average room ping, the target jumps to
                        // ping behind respect. For example, respect 10000, target 9500 and ping
                        // 200 give a new target of 9800.
                        if (_m_lRespectLogicTimeMS - _m_lThreadLogicTimeMS > WCGFpsAndPingMgr.instance.avgRoomPingMS) {
                            //与服务器延时大于延时器的阈值，开始补帧
                            _m_lThreadLogicTimeMS = _m_lRespectLogicTimeMS - WCGFpsAndPingMgr.instance.avgRoomPingMS;
                        }
                    }
                }
            } finally {
                _m_mTimeMutex.ReleaseMutex();
            }
            // Each pass is one 100 ms step. A gap of 250 runs two steps, leaving 50, and then
            // breaks. A pause set during a step stops further steps.
            while (_m_lThreadLogicTimeMS - _m_lLogicTimeMS >= tickIntervalMs) {
                if (_m_bPause) break;
                _m_mTimeMutex.WaitOne();
                try {
                    // Logic time and the render cap move together under the time mutex, so the
                    // frame tick never sees a cap behind the logic time.
                    _m_lLogicTimeMS += tickIntervalMs;
                    _m_lMaxViewTimeMS = _m_lLogicTimeMS + tickIntervalMs;
                } finally {
                    _m_mTimeMutex.ReleaseMutex();
                }
                //*******服务器指令集Tick
                serverCommandMgr.TickCommand(_m_lLogicTimeMS);

                //*******玩家指令集Tick
                commandMgr.TickCommand(_m_lLogicTimeMS);

                // Order of each step: server commands, player commands, actor state machines,
                // position machines, operations, skills, buffs, bullets, teams, AI, then property
                // recalculation and per-actor frame logic. Each phase runs over all actors before
                // the next phase starts.
                for (int i = 0; i < _m_lActorList.Count; i++) {
                    _m_lActorList[i].StateMechine.CheckState(_m_lLogicTimeMS);
                }

                for (int i = 0; i < _m_lActorList.Count; i++) {
                    _m_lActorList[i].PosMechine.CheckState(_m_lLogicTimeMS);
                }

                for (int i = 0; i < _m_lActorList.Count; i++) {
                    _m_lActorList[i].checkOperation(_m_lLogicTimeMS);
                }

                //*******技能Tick
                for (int i = 0; i < _m_lActorList.Count; i++) {
                    _m_lActorList[i].SkillMgr.Tick(_m_lLogicTimeMS);
                }

                //*******Buff Tick
                for (int i = 0; i < _m_lActorList.Count; i++) {
                    _m_lActorList[i].BuffMgr.Tick(_m_lLogicTimeMS);
                }

                // Finished bullets are removed as the list is walked. The index does not move
                // after a removal, so the entry that shifts into that slot is still checked. Their
                // Delete is handed to dealAction rather than called here.
                int idxBullet = 0;
                while (idxBullet < _m_lBulletList.Count) {
                    WCGBasicBullet tmpBullet = _m_lBulletList[idxBullet];
                    if (tmpBullet.CheckEnd(_m_lLogicTimeMS)) {
                        WCGCommonActionMonoTask.dealAction(tmpBullet.Delete);
                        _m_lBulletList.RemoveAt(idxBullet);
                        continue;
                    }
                    idxBullet++;
                }


                //*******队伍状态机
                for (int i = 0; i < _m_lTeamList.Count; i++) {
                    // Team state machines run after bullets and before AI, so the AI sees this
                    // step's team state.
                    _m_lTeamList[i].Tick(_m_lLogicTimeMS);
                }

                //*******AI Tick
                for (int i = 0; i < _m_lActorList.Count; i++) {
                    _m_lActorList[i].AI.Tick(_m_lLogicTimeMS);
                }

                //*******属性重新计算：
                for (int i = 0; i < _m_lTeamList.Count; i++) {
                    // Properties are recalculated for teams, then camps, then actors.
                    _m_lTeamList[i].CalculateProperty();
                }
                for (int i = 0; i < _m_lCampList.Count; i++) {
                    _m_lCampList[i].CalculateProperty();
                }
                for (int i = 0; i < _m_lActorList.Count; i++) {
                    _m_lActorList[i].CalculateProperty();
                    _m_lActorList[i].logicTickFrame(_m_lLogicTimeMS);
                }
                // Actors removed during this step leave _m_lActorList only here, after all loops,
                // so removal never changes a list while it is being walked.
                _removeDisableActorData();
                // Stops once less than one interval is left; the leftover gap sets the wait
                // returned below.
                if (_m_lThreadLogicTimeMS - _m_lLogicTimeMS < tickIntervalMs) {
                    break;
                }
            }
            //*******返回等待时间
            return (int)((tickIntervalMs - (_m_lThreadLogicTimeMS - _m_lLogicTimeMS)) / _m_fTimeScale) + 1;
        }
        finally {
            _m_mLogicMutex.ReleaseMutex();
        }
    }

    /// <summary>
    /// Main-thread frame update. It moves the render clock, renders fog of view, ticks the stage
    /// and timer, then, if the logic mutex is free, runs team and actor view ticks and queued tasks
    /// and wakes the logic thread. View removal runs every frame whether or not the mutex was
    /// taken.
    /// </summary>
    public void battleFrameTick() {
        if(!_m_bIsBattleStart) return;
        _m_mTimeMutex.WaitOne();
        try {
            // Scaled real time since the last frame, in ms. For example, 0.033 s at scale 1 adds
            // 33.
            frameTimeMS = frameTimeMS + Time.unscaledDeltaTime * 1000 * _m_fTimeScale;
            // Keeps the render clock inside [logic, logic + 99]. For example, logic 5000 with
            // frame 5080 + 33 = 5113 gives 5099; a frame clock that fell below logic time jumps up
            // to it.
            if (frameTimeMS >= _m_lMaxViewTimeMS) {
                frameTimeMS = _m_lMaxViewTimeMS-1;
            }
            if (frameTimeMS < _m_lLogicTimeMS) {
                frameTimeMS = _m_lLogicTimeMS;
            }
        }
        finally {
            _m_mTimeMutex.ReleaseMutex();
        }

        WCGFieldOfViewMgr.instance.Render();
        _AWCGGStageBattle.instance.onTick();
        timerCheck();

        // A zero timeout makes this a try: when the logic thread holds the mutex, this frame skips
        // view ticks and task handling rather than waiting.
        if (_m_mLogicMutex.WaitOne(0)) {
			for (int i = 0; i < _m_lTeamList.Count; i++) {
				_m_lTeamList[i].ViewTick();
			}
			_allActorViewTickFrame(frameTimeMS);
			_dealTickTask();
            _m_mLogicMutex.ReleaseMutex();
            // Each completed view pass wakes the logic thread, which ties logic wake-ups to
            // rendered frames as well as to its returned wait.
            _m_sLogicEvent.Set();
        }
		// Views of removed actors are discarded on the main thread, under the lock the logic side
		// uses to queue them.
		_removeDisableActorView();
    }

    /// <summary>
    /// Stops the battle without freeing anything: it raises the serial, releases a waiting logic
    /// thread, drops cached server commands, and clears the started flag, so _t_battleTick returns
    /// -1.
    /// </summary>
    public void end() {
        _m_iBattleSerialize++;
        _m_sLogicEvent.Set();
        _m_lCacheCommand.Clear();
        _m_bIsBattleStart = false;
    }


    /// <summary>
    /// Pooled lists for short-lived actor and point queries. Each list taken with pop should be
    /// given back with pushBack, as GetRangeActorList does.
    /// </summary>
    public List<WCGActorLogic> popNewActorList() { return _m_lcListCache.popItem(); }
    public void pushBackActorList(List<WCGActorLogic> _list) { _m_lcListCache.pushBackCacheItem(_list); }
    public List<WCGPointInfo> popNewPointList() { return _m_lcPListCache.popItem(); }
    public void pushBackPointList(List<WCGPointInfo> _list) { _m_lcPListCache.pushBackCacheItem(_list); }
    private WCGActorListCache _m_lcListCache = new WCGActorListCache();
    private WCGPointInfoListCache _m_lcPListCache = new WCGPointInfoListCache();
    public readonly WCGAIValueMgr valueMgr = new WCGAIValueMgr();   //战斗的AI变量

    /// <summary>
    /// Only sets the flag. _t_battleTick reacts on its next run, and the flag is read again before
    /// each step of the loop.
    /// </summary>
    public void Pause() {
        _m_bPause = true;
    }
    public void Start() {
        _m_bPause = false;
    }
    /// <summary>
    /// Queued without a lock. The list is drained by _logicCheckView on the logic thread.
    /// </summary>
    public void addNeedRefreshViewActor(WCGActorLogic _actor)
    {
        if (_actor == null) return;
        _m_lNeedRefreshViewList.Add(_actor);
    }
    /// <summary>
    /// Takes a pooled record for the point at _pos and stamps it with _timeline, which
    /// _logicCheckView uses for the 2000 ms expiry. Positions with no point info are ignored.
    /// </summary>
    public void addNeedTmpShowPoint(DLMapPos _pos, EWCGMoveType _moveType, long _timeline)
    {
        WCGPointInfo pointInfo = _m_sBattleMap.GetPointInfo(_pos);
        if (pointInfo == null) return;
        WCGBattleTmpShowPointInfo tInfo = _m_cTmpPointCache.popItem();
        tInfo.pointInfo = pointInfo;
        tInfo.moveType = _moveType;
        tInfo.showTimeMS = _timeline;
        _m_lNeedTmpShowPointList.Add(tInfo);
    }

    /// <summary>
    /// Calls Delete on every bullet right away, on the caller's thread, not through dealAction as
    /// the tick loop does.
    /// </summary>
    public void clearAllBullet() {
        for (int i = 0; i < _m_lBulletList.Count; i++)
        {
            _m_lBulletList[i].Delete();
        }
        _m_lBulletList.Clear();
    }
    /// <summary>
    /// Empties every team's actor manager, drops pending-delete actors without discarding them,
    /// discards data and view of each live actor, returns all temporary show records to the pool,
    /// and resets the map view.
    /// </summary>
    public void clearActor() {
        for (int i = 0; i < _m_lTeamList.Count; i++) {
            _m_lTeamList[i].ActorMgr.Clear();
        }

        _m_lNeedDelList.Clear();
        for (int i = 0; i < _m_lActorList.Count; i++)
        {
            _m_lActorList[i].discardData();
            _m_lActorList[i].discardView();
        }
        _m_lActorList.Clear();
        _m_lNeedRefreshViewList.Clear();
        for (int i = 0; i < _m_lNeedTmpShowPointList.Count; i++)
        {
            _m_cTmpPointCache.pushBackCacheItem(_m_lNeedTmpShowPointList[i]);
        }
        _m_lNeedTmpShowPointList.Clear();
        for (int i = 0; i < _m_lTmpShowPointList.Count; i++)
        {
            _m_cTmpPointCache.pushBackCacheItem(_m_lTmpShowPointList[i]);
        }
        _m_lTmpShowPointList.Clear();
        _m_sBattleMap.resetAllView();
    }

    /// <summary>
    /// Full teardown after end(). Teams and camps are discarded and removed, battle info and
    /// callbacks are set to null, and the caches are released, so initBattleData returns early
    /// afterwards until _m_sBattleInfo is set again.
    /// </summary>
    public void Clear() {
        end();
        commandMgr.Clear();
        serverCommandMgr.Clear();

        clearAllBullet();

        clearActor();
        battleTriggerMgr.discard();

        for (int i = 0; i < _m_lTeamList.Count; i++) {
            _m_lTeamList[i].discard();
        }
        _m_lTeamList.Clear();
        for (int i = 0; i < _m_lCampList.Count; i++) {
            _m_lCampList[i].discard();
        }
        _m_lCampList.Clear();
        _m_sBattleMap.Clear();
        _m_sBattleInfo = null;
        _m_dOnSelfGroupChg = null;
        _m_dAutoResurrectChg = null;
        _m_sActorCacheMgr.discard();
        _m_cmCacheMgr.discard();
        _m_sPreloadMgr.ClearCache();
		_m_sSfxMgr.discard();
    }

    public void AddCommand(_ABasicCommand _command, long _timeline) {
        commandMgr.AddCommand(_command, _timeline);
    }
    /// <summary>
    /// Before the battle starts, commands are cached for onBattleStart. During a replay, commands
    /// at or before the current logic time are dropped because that time has already been
    /// simulated.
    /// </summary>
    public void AddServerCommand(_ABasicCommand _command) {
        if (_m_bIsBattleStart)
        {
            if (_AWCGGStageBattle.instance.IsReplay && _command.Timeline <= _logicTimeMS) {
                return;
            }
            serverCommandMgr.AddServerCommand(_command, _command.Timeline);
        }
        else
        {
            _m_lCacheCommand.Add(_command);
        }
    }
    /// <summary>
    /// Every call advances the shared generator, so later results depend on how many calls came
    /// before. A _timeline of 0 is only logged and still draws a value. _range must not be zero.
    /// </summary>
    public int Random(int _range, long _timeline)
    {
        if(_timeline == 0)
        {
            Debug.LogError("Use Random int out_combat logic thread!");
        }
        return (int)(_m_sRandSeed.rand() % _range);
    }

    /// <summary>
    /// Takes effect on the next logic and frame tick, which multiply elapsed time by this value.
    /// </summary>
    internal void setBattleSpeed(float v) {
        _m_fTimeScale = v;
    }


    public void GetSingeleActor(WCGActorLogic _actor, List<WCGActorLogic> _actorList)
    {
        _actorList.Clear();
        _actorList.Add(_actor);
    }

    /// <summary>
    /// SELF returns just the given actor. Any other relationship scans all live actors, which can
    /// include the actor itself if the relation matches.
    /// </summary>
    public void GetActorList(WCGActorLogic _actor, int _relationShip, List<WCGActorLogic> _actorList)
    {
        _actorList.Clear();
        if (_relationShip == WCGResCommon.WCG_C_RELATION_SELF) {
            _actorList.Add(_actor);
            return;
        }

        WCGActorLogic temActorLogic = null;
        for (int i = 0; i < _m_lActorList.Count; i++)
        {
            temActorLogic = _m_lActorList[i];
            if (WCGBattleCommon.IsRelationship(_actor, temActorLogic, _relationShip))
            {
                _actorList.Add(temActorLogic);
            }
        }
    }

    public void GetActorList(WCGBattleTeam _team, int _relationShip, List<WCGActorLogic> _actorList)
    {
        _actorList.Clear();
        WCGActorLogic temActorLogic = null;
        for (int i = 0; i < _m_lActorList.Count; i++)
        {
            temActorLogic = _m_lActorList[i];
            if (WCGBattleCommon.IsRelationship(_team, temActorLogic.RelationTeam, _relationShip))
            {
                _actorList.Add(temActorLogic);
            }
        }
    }

    /// <summary>
    /// Picks the team's live actors whose config id equals _actorID; actors on the pending-delete
    /// list are not included.
    /// </summary>
    public void GetActorList(WCGBattleTeam _team, long _actorID, List<WCGActorLogic> _actorList)
    {
        _actorList.Clear();
        WCGActorLogic temActorLogic = null;
        for (int i = 0; i < _m_lActorList.Count; i++)
        {
            temActorLogic = _m_lActorList[i];
            if (temActorLogic.BelongTeam == _team && temActorLogic.ActorRef.id == _actorID)
            {
                _actorList.Add(temActorLogic);
            }
        }
    }

    public void GetActorList(List<WCGActorLogic> _actorList)
    {
        _actorList.Clear();
        _actorList.AddRange(_m_lActorList);
    }

    /// <summary>
    /// Collects the actors hit by an effect. Sizes in the config are in hundredths of map units,
    /// hence the / 100f. Area shapes first ask areaMgr for candidates near _checkPos and then
    /// filter them by exact shape. An unknown range type logs and returns an empty list.
    /// </summary>
    public void GetRangeActorList(WCGActorLogic _caster, WCGActorLogic _target, WCGEffectRefObj _effectObj, DLMapPos _checkPos, DLMapPos _forward, List<WCGActorLogic> actorListOut)
    {
        actorListOut.Clear();
        if(_effectObj.range_type == EWCGEffectRangeType.SINGLE)
        {
            // INS and INS_POS always return the caster, whatever the relation type.
            if(_effectObj.range_pos == EWCGEffectRangeSelectPos.INS || _effectObj.range_pos == EWCGEffectRangeSelectPos.INS_POS)
            {
                actorListOut.Add(_caster);
                return;
            }
            if(_target != null)
            {
                if (WCGBattleCommon.IsRelationship(_caster, _target, _effectObj.relation_type))
                {
                    actorListOut.Add(_target);
                }
            }
            else
            {
                Debug.LogError("单体效果没有选中有效关系目标:" + _effectObj.id + "  :  " + _effectObj.range_type + "  :  " +  _effectObj.relation_type);
            }
        }
        else if(_effectObj.range_type == EWCGEffectRangeType.CIRCLE)
        {
            // The candidate query uses the raw height as its radius, and the circle filter uses
            // height / 100 as its radius.
            List<WCGActorLogic> tGetActorList = areaMgr.getStaticActorLogics(_caster, _checkPos, _effectObj.height, _effectObj.relation_type);
            WCGBattleCommon.GetCircleActorList(tGetActorList, _checkPos, _effectObj.height / 100f, actorListOut);
        }
        else if(_effectObj.range_type == EWCGEffectRangeType.RECT)
        {
            // The candidate radius is the larger of width and height, so the whole rectangle is
            // covered.
            List<WCGActorLogic> tGetActorList = areaMgr.getStaticActorLogics(_caster, _checkPos, System.Math.Max(_effectObj.width, _effectObj.height), _effectObj.relation_type);
            WCGBattleCommon.GetRectActorList(tGetActorList, _checkPos, _forward.normalized, _effectObj.width / 100f, _effectObj.height / 100f, actorListOut);
        }
        else if(_effectObj.range_type == EWCGEffectRangeType.LIMIT_RECT)
        {
            // Compares the squared distance from caster to _checkPos with (height / 100)^2. For
            // example, height 500 gives 25. A point farther away uses the full rectangle; a nearer
            // one shortens the rectangle length to the actual distance.
            float sqrMagnitude = DLMapPos.SqrDistance(_caster.CenterPos, _checkPos);
            float sqrLength = ((float)_effectObj.height * _effectObj.height) / 10000f;
            if (sqrMagnitude > sqrLength)
            {
                List<WCGActorLogic> tGetActorList = areaMgr.getStaticActorLogics(_caster, _checkPos, System.Math.Max(_effectObj.width, _effectObj.height), _effectObj.relation_type);
                WCGBattleCommon.GetRectActorList(tGetActorList, _checkPos, _forward.normalized, _effectObj.width / 100f, _effectObj.height / 100f, actorListOut);
            }
            else
            {
                float distance = DLMapPos.Distance(_caster.CenterPos, _checkPos);
                // For example, distance 3.4 gives a length of 3.4 and a query radius of max(width,
                // 3 * 100 + 100) = max(width, 400).
                List<WCGActorLogic> tGetActorList = areaMgr.getStaticActorLogics(_caster, _checkPos, System.Math.Max(_effectObj.width, ((int)(distance) * tickIntervalMs + tickIntervalMs)), _effectObj.relation_type);
                WCGBattleCommon.GetRectActorList(tGetActorList, _checkPos, _forward.normalized, _effectObj.width / 100f, distance, actorListOut);
            }
           
        }
        else if(_effectObj.range_type == EWCGEffectRangeType.SECTOR)
        {
            List<WCGActorLogic> tGetActorList = areaMgr.getStaticActorLogics(_caster, _checkPos, _effectObj.height, _effectObj.relation_type);
            WCGBattleCommon.GetSectorActorList(tGetActorList, _checkPos, _forward.normalized, _effectObj.width / 100f, _effectObj.height / 100f, actorListOut);
        }
        else if(_effectObj.range_type == EWCGEffectRangeType.LIMIT_SECTOR)
        {

            // Same distance test as LIMIT_RECT. A near point cuts the sector radius to the
            // distance. For example, 2.7 gives a query radius of 300 and a sector radius of 2.7.
            float sqrMagnitude = DLMapPos.SqrDistance(_caster.CenterPos, _checkPos);
            float sqrLength = ((float)_effectObj.height * _effectObj.height) / 10000f;
            if (sqrMagnitude > sqrLength)
            {
                List<WCGActorLogic> tGetActorList = areaMgr.getStaticActorLogics(_caster, _checkPos, _effectObj.height, _effectObj.relation_type);
                WCGBattleCommon.GetSectorActorList(tGetActorList, _checkPos, _forward.normalized, _effectObj.width / 100f, _effectObj.height / 100f, actorListOut);
            }
            else
            {
                float distance = DLMapPos.Distance(_caster.CenterPos, _checkPos);
                List<WCGActorLogic> tGetActorList = areaMgr.getStaticActorLogics(_caster, _checkPos, ((int)(distance) * tickIntervalMs + tickIntervalMs), _effectObj.relation_type);
                WCGBattleCommon.GetSectorActorList(tGetActorList, _checkPos, _forward.normalized, _effectObj.width / 100f, distance, actorListOut);
            }
        }
        else if(_effectObj.range_type == EWCGEffectRangeType.ALL)
        {
            // Uses the relation-filtered scan of all live actors.
            GetActorList(_caster, _effectObj.relation_type, actorListOut);
        }
        else
        {
            Debug.LogError("范围错误, 取到单位列表为空:" + _effectObj.id + "  :  " + _effectObj.range_type + "  :  " + _effectObj.relation_type);
        }
    }

    /// <summary>
    /// Team-based version with no caster. Candidates come from a full team-relation scan rather
    /// than areaMgr. The LIMIT shapes use their full size, and SINGLE or unknown types add nothing.
    /// </summary>
    public void GetRangeActorList(WCGBattleTeam _team, WCGEffectRefObj _effectObj, DLMapPos _targetPos, WCGVector _forward, List<WCGActorLogic> _actorList)
    {
        List<WCGActorLogic> tGetActorList = null;
        if (_effectObj.range_type == EWCGEffectRangeType.CIRCLE)
        {
            // The scratch list comes from the pool and goes back after filtering, so no list is
            // allocated per call.
            tGetActorList = popNewActorList();
            GetActorList(_team, _effectObj.relation_type, tGetActorList);
            WCGBattleCommon.GetCircleActorList(tGetActorList, _targetPos, _effectObj.height / 100f, _actorList);
            pushBackActorList(tGetActorList);
            tGetActorList = null;
        }
        else if (_effectObj.range_type == EWCGEffectRangeType.LIMIT_RECT || _effectObj.range_type == EWCGEffectRangeType.RECT)
        {
            tGetActorList = popNewActorList();
            GetActorList(_team, _effectObj.relation_type, tGetActorList);
            WCGBattleCommon.GetRectActorList(tGetActorList, _targetPos, _forward.normalized, _effectObj.width / 100.0f, _effectObj.height / 100.0f, _actorList);
            pushBackActorList(tGetActorList);
            tGetActorList = null;
        }
        else if (_effectObj.range_type == EWCGEffectRangeType.LIMIT_SECTOR || _effectObj.range_type == EWCGEffectRangeType.SECTOR)
        {
            tGetActorList = popNewActorList();
            GetActorList(_team, _effectObj.relation_type, tGetActorList);
            WCGBattleCommon.GetSectorActorList(tGetActorList, _targetPos, _forward.normalized, _effectObj.width / 100f, _effectObj.height / 100f, _actorList);
            pushBackActorList(tGetActorList);
            tGetActorList = null;
        }
        else if (_effectObj.range_type == EWCGEffectRangeType.ALL)
        {
            GetActorList(_team, _effectObj.relation_type, _actorList);
        }
    }

    /// <summary>
    /// Matches on campObj.camp_id and skips null entries. getCampById matches on CampID instead.
    /// </summary>
    public WCGBattleCampInfo GetCampInfo(int _campID)
    {
        for (int i = 0; i < _m_lCampList.Count; i++)
        {
            if (_m_lCampList[i] != null 
                && _m_lCampList[i].campObj != null 
                && _m_lCampList[i].campObj.camp_id == _campID)
            {
                return _m_lCampList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Linear search by group id. Returns null when no team was built for that group.
    /// </summary>
    public WCGBattleTeam GetTeam(int _groupId)
    {
        for (int i = 0; i < _m_lTeamList.Count; i++)
        {
            if (_m_lTeamList[i].GroupObj.id == _groupId)
            {
                return _m_lTeamList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Removes the actor from its old team at _timeline, sets the new owner, then adds it. Null
    /// arguments leave everything unchanged.
    /// </summary>
    public void switchActorTeam(WCGActorLogic _actor, WCGBattleTeam _targetTeam, long _timeline)
    {
        if (_actor == null || _targetTeam == null)
        {
            return;
        }
        _actor.BelongTeam.RemoveActor(_actor, _timeline);
        _actor.setBelongTeam(_targetTeam);
        _targetTeam.AddActor(_actor, _timeline);
    }

    /// <summary>
    /// Searches live actors first, then pending-delete ones, so a sid stays resolvable while
    /// references to a removed actor remain.
    /// </summary>
    public WCGActorLogic GetActor(long _sid) {

        WCGActorLogic tmpData = null;
        for (int i = 0; i < _m_lActorList.Count; i++) {
            tmpData = _m_lActorList[i];
            if (tmpData.Sid == _sid)
            {
                return tmpData;
            }
        }
        for (int i = 0; i < _m_lNeedDelList.Count; i++) {
            tmpData = _m_lNeedDelList[i];
            if (tmpData.Sid == _sid) {
                return tmpData;
            }
        }
        return null;
    }


    public void InitActorSid(long _sid) {
        g_lActorSid = _sid;
    }
    public void InitBuffSid(long _sid)
    {
        g_lBuffSerialize = _sid;
    }
    public void IniActionSid(long _sid) {
        g_lActionSerialize = _sid;
    }

    /// <summary>
    /// Post-increment returns the current value. After InitBuffSid(1), the first call returns 1 and
    /// the next returns 2.
    /// </summary>
    public long GetBuffSerialize() {
        return g_lBuffSerialize++;
    }

    public long GetActionSerialize() {
        return g_lActionSerialize++;
    }


    public long GetNewActorSid()
    {
        return g_lActorSid++;
    }

    public long GetOperationSerialize() {
        return g_lOperationSerialize++;
    }

    /// <summary>
    /// Data is discarded at once. The view goes to the locked list for the main thread, and the
    /// removal from _m_lActorList is deferred to the end of the current logic step.
    /// </summary>
    public void RemoveActor(WCGActorLogic _actor ,long _timeline)
    {
        _actor.discardData();
        lock (_m_lTempRemoveList) {
            _m_lTempRemoveList.Add(_actor);
        }
        _m_lTempRemoveDataList.Add(_actor);
        _actor.BelongTeam.RemoveActor(_actor, _timeline);
    }

    /// <summary>
    /// With auto-resurrect on, a killed self-team actor that has a produce entry is queued for
    /// production again. Lack of resources notifies and stops there, while a lack of population
    /// only notifies and production is still queued.
    /// </summary>
    public void onActorKilled(WCGActorLogic _killer, WCGActorLogic _actor, long _timeline)
    {
        if (_m_bIsAutoResurrectActor&&_actor.BelongTeam==SelfTeam
			&& SelfTeam.CardMgr.GetProduce(_actor.ActorRef.id) != null)
        {
            if (!_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.OperationEnough(_actor.ActorLevel.produce_cost))
            {
                _AWCGGStageBattle.instance.noticeResNotEnough(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.notEnoughResouceType(_actor.ActorLevel.produce_cost));
                return;
            }
            if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.surplusPopulation <= 0)
            {
                _AWCGGStageBattle.instance.noticePopulationNotEnough();
            }
            WCGSingleton<WCGBattleInteract>.instance.AddProduceActor(_actor.ActorRef, _actor.ActorLevel, SelfTeam, 1);
        }
    }

    /// <summary>
    /// Stores the flag and tells the listener, if any, of the new value.
    /// </summary>
    public void setAutoResurrectState(bool _isOpenAutoResurrect)
    {
        _m_bIsAutoResurrectActor = _isOpenAutoResurrect;
        if(_m_dAutoResurrectChg != null)
        {
            _m_dAutoResurrectChg(_m_bIsAutoResurrectActor);
        }
    }

    /// <summary>
    /// Moves this step's removed actors out of the live list, keeping those still referenced on the
    /// pending-delete list. Then it drops pending entries whose reference count has reached zero,
    /// including any just added with a count that was already zero.
    /// </summary>
    protected void _removeDisableActorData()
    {
        WCGActorLogic temActorLogic = null;
        for (int i = 0; i < _m_lTempRemoveDataList.Count; i++)
        {
            temActorLogic = _m_lTempRemoveDataList[i];
            if (temActorLogic.ReferenceCount > 0)
            {
                _m_lNeedDelList.Add(temActorLogic);
            }
            _m_lActorList.Remove(temActorLogic);
        }
        _m_lTempRemoveDataList.Clear();
        // The index only advances when an entry is kept, because RemoveAt shifts the next entry
        // into the current slot.
        for (int i = 0; i < _m_lNeedDelList.Count; )
        {
            temActorLogic = _m_lNeedDelList[i];
            if (temActorLogic.ReferenceCount > 0)
            {
                i++;
                continue;
            }
            _m_lNeedDelList.RemoveAt(i);
        }
    }

    /// <summary>
    /// Runs on the main thread every frame and discards the views queued by RemoveActor.
    /// </summary>
    protected void _removeDisableActorView()
    {
        lock (_m_lTempRemoveList)
        {
            WCGActorLogic temActorLogic = null;
            for (int i = 0; i < _m_lTempRemoveList.Count; i++)
            {
                temActorLogic = _m_lTempRemoveList[i];
                temActorLogic.discardView();
            }
            _m_lTempRemoveList.Clear();
        }
    }

    /// <summary>
    /// Builds a data-only actor and puts it straight on the pending-delete list; it is never added
    /// to the live list here.
    /// </summary>
    private WCGActorLogic _addNeedDelActor(long _sid, WCGBattleTeam _team, WCGActorRefObj _actorRef, int _level, WCGMobObj _mobObj, WCGActorLogic _owner)
    {
        WCGActorLogic actorLogic = WCGActorLogic.InitOnlyData(_sid, _team, _mobObj, _actorRef, _level);
        _m_lNeedDelList.Add(actorLogic);
        return actorLogic;
    }


    /// <summary>
    /// Pre-initialises an actor and appends it to the live list without logic, AI or birth;
    /// beginBattle or a snapshot load must finish it.
    /// </summary>
    private WCGActorLogic _preAddActor(long _sid, WCGBattleTeam _team, WCGActorRefObj _actorRef, int _level, WCGMobObj _mobObj, WCGActorLogic _owner) {
        WCGActorLogic actorLogic = WCGActorLogic.PreInit(_sid, _team, _mobObj, _actorRef, _level);
        _m_lActorList.Add(actorLogic);
        return actorLogic;
    }

    /// <summary>
    /// Fully creates a live actor: pre-init, look up its AI refs, InitLogic, append, start its AI
    /// and run OnBirth, all at _timeline.
    /// </summary>
    private WCGActorLogic _addActor(long _sid, WCGBattleTeam _team, WCGActorRefObj _actorRef, int _level, DLMapPos _pos, WCGMobObj _mobObj, WCGActorLogic _owner, EWCGActorOpState _opState, long _timeline)
    {
        WCGActorLogic actorLogic = WCGActorLogic.PreInit(_sid, _team, _mobObj, _actorRef, _level);
        WCGMainAIRef tmpAI = _m_sPreloadMgr.GetAI(actorLogic.ActorLevel.aiId, true);
        WCGMainAIRef dAI = _m_sPreloadMgr.GetAI(actorLogic.ActorLevel.defence_ai_id, true);
        // An AI id that is set but missing from the preload cache is only logged. The actor is
        // still created, with the null reference passed to InitLogic.
        if ((actorLogic.ActorLevel.aiId != 0 && tmpAI == null) || (actorLogic.ActorLevel.defence_ai_id != 0 && dAI == null))
        {
            Debug.LogError("AI配置错误. -actorId: " + _actorRef.id + " -actorType: " +  _actorRef.actor_type + " -aiId: " + actorLogic.ActorLevel.aiId + " -defenceAiId: " + actorLogic.ActorLevel.defence_ai_id);
        }
        actorLogic.InitLogic(_pos, tmpAI, dAI, _owner, _opState, _timeline);
        _m_lActorList.Add(actorLogic);
        actorLogic.AI.initAI(_timeline);
        actorLogic.OnBirth(_timeline);
        if(actorLogic != null) {
            ActorInfoLog.AddLog(_timeline, actorLogic, ActorInfoLog.LogType.INFO);
        }
        return actorLogic;
    }

    /// <summary>
    /// Returns null when the id is 0 or the actor config or level is missing, and creates nothing
    /// in that case.
    /// </summary>
    public WCGActorLogic CreateNeedDelActor(long _sid, WCGBattleTeam _team, long _actorId, int _level, WCGMobObj _mobObj)
    {
        if (_actorId == 0)
        {
            return null;
        }
        WCGActorRefObj tRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorId);
        if (tRef == null)
        {
            Debug.LogError("配置角色不存在 id: " + _actorId);
            return null;
        }
        WCGActorLevel tLevelInfo = tRef.GetLevelInfo(_level);
        if (tLevelInfo == null)
        {
            Debug.LogError("配置角色等级不存在 id: " + _actorId + " level :" + _level);
            return null;
        }
        WCGActorLogic actorLogic = _addNeedDelActor(_sid, _team, tRef, _level, _mobObj, null);
        return actorLogic;
    }


    public WCGActorLogic PreCreateActor(WCGBattleTeam _team, long _actorId, int _level, WCGMobObj _mobObj)
    {
        return PreCreateActor(GetNewActorSid(), _team, _actorId, _level, _mobObj);
    }
    /// <summary>
    /// Same checks as CreateNeedDelActor, but the actor goes on the live list. The caller's sid is
    /// used and the counter is not advanced.
    /// </summary>
    public WCGActorLogic PreCreateActor(long _sid, WCGBattleTeam _team, long _actorId, int _level, WCGMobObj _mobObj)
    {
        if (_actorId == 0)
        {
            return null;
        }
        WCGActorRefObj tRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorId);
        if (tRef == null)
        {
            Debug.LogError("配置角色不存在 id: " + _actorId);
            return null;
        }
        WCGActorLevel tLevelInfo = tRef.GetLevelInfo(_level);
        if (tLevelInfo == null)
        {
            Debug.LogError("配置角色等级不存在 id: " + _actorId + " level :" + _level);
            return null;
        }
        WCGActorLogic actorLogic = _preAddActor(_sid, _team, tRef, _level, _mobObj, null);
        return actorLogic;
    }
    /// <summary>
    /// Resolves the actor config by id and checks the level before passing on to the overload that
    /// takes a config; failures are logged and create nothing.
    /// </summary>
    public void CreateActor(DLMapPos _pos, WCGBattleTeam _team, long _actorId, int _level, WCGMobObj _mobObj, WCGActorLogic _owner, EWCGActorOpState _opState, long _timeline)
    {
        WCGActorRefObj tRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorId);
        if(tRef == null)
        {
            Debug.LogError("配置角色不存在 id: " + _actorId);
            return;
        }
        WCGActorLevel tLevelInfo = tRef.GetLevelInfo(_level);
        if(tLevelInfo == null)
        {
            Debug.LogError("配置角色等级不存在 id: " + _actorId + " level :" + _level);
            return;
        }
        CreateActor(_pos, _team, tRef, _level, _mobObj, _owner, _opState, _timeline);
    }

    /// <summary>
    /// Plays the birth effect, then either creates the actor now or, when a birth delay is set,
    /// creates a placeholder seat actor and schedules a ReplaceSeatActorCommand for _timeline +
    /// delay.
    /// </summary>
    public void CreateActor(DLMapPos _pos, WCGBattleTeam _team, WCGActorRefObj _actorRef, int _level, WCGMobObj _mobObj, WCGActorLogic _owner, EWCGActorOpState _opState, long _timeline)
    {
        if (_actorRef == null)
        {
            return;
        }
		//实际落点真实高度不一定是pos所带的高度
		if (_actorRef.birth_sfx_id != 0)
		{
			Vector3 p = _pos.ToVector3();
			// Odd-sized actors have their effect moved by half a cell so it sits at their centre.
			// Width 3 gives +0.5 and width 2 gives 0. The height comes from the map point, in
			// hundredths.
			p.x += _actorRef.width % 2 / 2f;
			p.y = Map.getPointHeight(_pos) / 100f;
			p.z += _actorRef.length % 2 / 2f;
			WCGPlayTimerSfxMonoTask.dealAction(p, _actorRef.birth_sfx_id);
		}

        if (_actorRef.birth_delay_create_time_ms > 0)
        {
            WCGActorLogic seatAL = RealCreateActor(_pos, _team, _actorRef.seat_actor_id, _actorRef.seat_actor_level, null, _owner, _opState, _timeline);
            AddCommand(new ReplaceSeatActorCommand(_timeline + _actorRef.birth_delay_create_time_ms,
                _team.GroupObj.id, _pos, seatAL, _actorRef, _level), _timeline);
        }
        else
        {
            RealCreateActor(_pos, _team, _actorRef, _level, _mobObj, _owner, _opState, _timeline);
        }
        return;
    }

    public WCGActorLogic RealCreateActor(DLMapPos _pos, WCGBattleTeam _team, long _actorId, int _level, WCGMobObj _mobObj, WCGActorLogic _owner, EWCGActorOpState _opState, long _timeline)
    {
        WCGActorRefObj tRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorId);
        if (tRef == null)
        {
            Debug.LogError("配置角色不存在 id: " + _actorId);
            return null;
        }
        return RealCreateActor(_pos, _team, tRef, _level, _mobObj, _owner, _opState, _timeline);
    }

    /// <summary>
    /// Creates a live actor with the next sid. When the owner is a NORMAL or HERO actor, the new
    /// actor copies the owner's AI path.
    /// </summary>
    public WCGActorLogic RealCreateActor(DLMapPos _pos, WCGBattleTeam _team, WCGActorRefObj _actorRef, int _level, WCGMobObj _mobObj, WCGActorLogic _owner, EWCGActorOpState _opState, long _timeline)
    {
        if (_actorRef == null)
        {
            return null;
        }
        WCGActorLogic actorLogic = _addActor(GetNewActorSid(), _team, _actorRef, _level, _pos, _mobObj, _owner, _opState, _timeline);
        if (_owner != null)
        {
            if (_owner.ActorRef.actor_type == EWCGActorType.NORMAL || _owner.ActorRef.actor_type == EWCGActorType.HERO)
            {
                actorLogic.AI.ActorPath.duplicate(_owner.AI.ActorPath);
            }
        }
        return actorLogic;
    }

    /// <summary>
    /// Creates a hero from its info record with the next sid. A null record creates nothing.
    /// </summary>
    public WCGActorLogic CreateHero(DLMapPos _pos, WCGBattleTeam _team, WCGActorHeroMgr.WCGActorHeroInfo heroInfo, WCGMobObj _mobObj, WCGActorLogic _owner, EWCGActorOpState _opState, long _timeline)
    {
        if (heroInfo == null)
        {
            return null;
        }
        WCGActorLogic actorLogic = _addActor(GetNewActorSid(), _team, heroInfo.actorRef, heroInfo.level, _pos, _mobObj, _owner, _opState, _timeline);
        return actorLogic;
    }

    /// <summary>
    /// Creates a live actor with the given sid and no AI refs or owner, in DEFENCE state. It runs
    /// OnBirth but no initAI and does not advance the sid counter.
    /// </summary>
    public WCGActorLogic CreateActorNoneAI(long _sid, DLMapPos _pos, WCGBattleTeam _team, long _actorId, int _level, long _timeline)
    {
        WCGActorRefObj tRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorId);
        if (tRef == null)
        {
            Debug.LogError("配置角色不存在 id: " + _actorId);
            return null;
        }
        WCGActorLogic actorLogic = WCGActorLogic.PreInit(_sid, _team, tRef, _level);
        actorLogic.InitLogic(_pos, null, null,null, EWCGActorOpState.DEFENCE, _timeline);
        _m_lActorList.Add(actorLogic);
        actorLogic.OnBirth(_timeline);
        if(actorLogic != null) {
            ActorInfoLog.AddLog(_timeline, actorLogic, ActorInfoLog.LogType.INFO);
        }
        return actorLogic;
    }

    /// <summary>
    /// Checks the bullet config, creates and starts the bullet, and appends it to the list the tick
    /// loop checks each step.
    /// </summary>
    public WCGBasicBullet CreateBullet(long _bulletId, WCGActorLogic _caster, _AWCGAIBasicTarInfo _target, long _timeline)
    {
        WCGBulletRefObj tBRef = WCGSingleton<WCGRefCoreMgr>.instance.bulletMap.getRef(_bulletId);
        if(tBRef == null)
        {
            Debug.LogError("子弹数据没有找到 id:" + _bulletId);
            return null;
        }
        WCGBasicBullet newBullet = WCGBasicBullet.CreateBullet(_bulletId, _caster, _target, _timeline);
        if(newBullet == null)
        {
            return null;
        }
        newBullet.New();
        _m_lBulletList.Add(newBullet);
        return newBullet;
    }

    /// <summary>
    /// Marks the group's team LOSE and then checks all camps. A camp stays alive if any of its
    /// found group_list teams has not lost. Missing teams are skipped, so a camp whose teams are
    /// all missing counts as lost. Exactly one alive camp ends the battle.
    /// </summary>
    public void Defeat(int _groupId, long _timeline)
    {
        WCGBattleTeam team = GetTeam(_groupId);
        if (team == null)
        {
            return;
        }
        team.TeamState = EWCGTeamState.LOSE;
        Debug.Log("输了:" + team.GroupObj.id);

        // 检查阵营状态 如果战局已定义布胜负
        List<WCGCampObj> aliveCampList = new List<WCGCampObj>();
        WCGCampObj camp = null;
        for (int i = 0; i < MapRef.camp_list.Count; i++)
        {
            camp = MapRef.camp_list[i];
            bool allLose = true;
            for (int j = 0; j < camp.group_list.Count; j++)
            {
                team = GetTeam(camp.group_list[j]);
                if (team == null)
                {
                    continue;
                }
                if (team.TeamState != EWCGTeamState.LOSE)
                {
                    allLose = false;
                    break;
                }
            }
            if (!allLose)
            {
                aliveCampList.Add(camp);
            }
        }
        // 战斗结束
        if (aliveCampList.Count == 1)
        {
            // Every found team of the surviving camp is set to WIN before onLocalBattleEnd applies
            // the results to the actors.
            camp = aliveCampList[0];
            for (int i = 0; i < camp.group_list.Count; i++)
            {
                team = GetTeam(camp.group_list[i]);
                if (team == null)
                {
                    continue;
                }
                Debug.Log("赢了:" + team.GroupObj.id);
                team.TeamState = EWCGTeamState.WIN;
            }
            onLocalBattleEnd(_timeline);
        }
    }

    /// <summary>
    /// Every team in a camp whose group_list contains _groupId wins and every other found team
    /// loses; then the battle ends.
    /// </summary>
    public void Victory(int _groupId,long _timeline)
    {
        WCGBattleTeam tTeam = null;
        WCGCampObj tmpCamp = null;
        for (int i = 0; i < MapRef.camp_list.Count; i++)
        {
            tmpCamp = MapRef.camp_list[i];
            bool isWin = tmpCamp.group_list.Contains(_groupId);
            for (int j = 0; j < tmpCamp.group_list.Count; j++)
            {
                tTeam = GetTeam(tmpCamp.group_list[j]);
                if (tTeam == null)
                {
                    continue;
                }
                Debug.LogError((isWin ? "赢了:" : "输了:" )+ tTeam.GroupObj.id);
                tTeam.TeamState = isWin ? EWCGTeamState.WIN : EWCGTeamState.LOSE;
            }
        }
        onLocalBattleEnd(_timeline);
    }

    /// <summary>
    /// Sets every found team of every camp to DRAW and ends the battle.
    /// </summary>
    public void Draw(long _timeline)
    {
        WCGBattleTeam tTeam = null;
        WCGCampObj camp = null;
        for (int i = 0; i < MapRef.camp_list.Count; i++)
        {
            camp = MapRef.camp_list[i];
            for (int j = 0; j < camp.group_list.Count; j++)
            {
                tTeam = GetTeam(camp.group_list[j]);
                if (tTeam == null)
                {
                    continue;
                }
                Debug.Log("平局" + tTeam.GroupObj.id);
                tTeam.TeamState = EWCGTeamState.DRAW;
            }
        }
        onLocalBattleEnd(_timeline);
    }

    /// <summary>
    /// Applies the end state to every actor in every team and pauses the logic.
    /// </summary>
    public void onLocalBattleEnd(long _timeline)
    {
        for(int i = 0;i < _m_lTeamList.Count; i++)
        {
            WCGBattleTeam tTeam = _m_lTeamList[i];
            for (int j = 0; j < tTeam.ActorMgr.Count; j++)
            {
                // Only LOSE and DRAW teams get Defeat. Any other state, including one still
                // FIGHTING, gets Victory.
                if (tTeam.TeamState == EWCGTeamState.LOSE || tTeam.TeamState == EWCGTeamState.DRAW)
                {
                    tTeam.ActorMgr[j].Defeat(_timeline);
                }
                else
                {
                    tTeam.ActorMgr[j].Victory(_timeline);
                }
            }
        }
        Pause();
        Debug.Log("战斗结束了.......... 自己的group id: " + SelfTeam.GroupObj.id);
        _AWCGGStageBattle.instance.doLocalBattleEnd();
    }

    /// <summary>
    /// Finds the live actor whose view object or collider object is _go. Actors without a view are
    /// skipped, and null is returned when nothing matches.
    /// </summary>
    public WCGActorLogic GetActorLogic(GameObject _go)
    {
        WCGActorLogic temActorLogic = null;
        for (int i = 0; i < _m_lActorList.Count; i++)
        {
            temActorLogic = _m_lActorList[i];
            if (temActorLogic.ActorView == null || temActorLogic.ActorView.Go == null)
            {
                continue;
            }
            if (temActorLogic.ActorView.Go == _go)
            {
                return temActorLogic;
            }
            if (temActorLogic.ActorView.ColliderGo == _go)
            {
                return temActorLogic;
            }
        }
        return null;
    }

    /// <summary>
    /// Moves control to the next team. If the current team is not found, IndexOf returns -1 and
    /// this selects team 0.
    /// </summary>
    public void ChangeSelfGroup()
    {
        int index = _m_lTeamList.IndexOf(_m_tSelfTeam);
        _setSelfTeam(++index);
    }

    public bool checkSelfCam(int _campId)
    {
        if (SelfTeam == null) return false;
        return (SelfTeam.campInfo.CampID == _campId);
    }

    /// <summary>
    /// Checks the area for the local player's group, so SelfTeam must be set.
    /// </summary>
    public bool CheckAreaEnable(int _areaId)
    {
        return _m_sBattleMap.AreaEnable(_areaId, SelfTeam.GroupObj.id);
    }

    /// <summary>
    /// Wraps by the number of opponents, not teams. With 2 opponents, index 2 wraps to 0. The
    /// change listener is then called.
    /// </summary>
    protected void _setSelfTeam(int _selfIdx)
    {
        _m_tSelfTeam = _m_lTeamList[_selfIdx % _m_sBattleInfo.opponentList.Count];
        if (_m_dOnSelfGroupChg != null)
        {
            _m_dOnSelfGroupChg();
        }
    }

    /// <summary>
    /// Moves actor and bullet views to the render time, which can lie between logic steps.
    /// </summary>
    protected void _allActorViewTickFrame(double _frameTimeMS)
    {
        for (int i = 0; i < _m_lActorList.Count; i++)
        {
            _m_lActorList[i].ViewTickFrame(_frameTimeMS);
        }
        for (int i = 0; i < _m_lBulletList.Count; i++)
        {
            _m_lBulletList[i].TickFrame(_frameTimeMS);
        }
    }

    /// <summary>
    /// Applies the scale to live actors only.
    /// </summary>
    public void setAllActorTDUIScale(float _scale)
    {
        for (int i = 0; i < _m_lActorList.Count; i++)
        {
            _m_lActorList[i].setTDUIScale(_scale);
        }
    }

    /// <summary>
    /// Fires onTimerCheck at most about every 0.3 s of unscaled time. The counter resets to 0, so
    /// time past the threshold is not carried over.
    /// </summary>
    private void timerCheck() {
        _m_fTimerCheckTag += Time.unscaledDeltaTime;
        if (_m_fTimerCheckTag < _m_fTimerCheckDuration) {
            return;
        }
        _m_fTimerCheckTag = 0;
        _AWCGGStageBattle.instance.onTimerCheck();
    }
}
