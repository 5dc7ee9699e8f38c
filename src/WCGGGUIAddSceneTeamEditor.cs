/*
 * An added UI scene for editing a battle team before a dungeon or team-config fight. Callers use
 * one of the EnterScene overloads. Each one builds a team-info data object, and then _initData
 * looks up the team config, picks a prefilled team, stores the callbacks and flags, and calls
 * showScene. On the first show the scene is entered: _onEnterScene loads the team window, and a
 * one-step counter marks the scene inited when that load finishes. _onQuitScene clears both
 * callbacks and discards the window. The back callback is a combined delegate that only
 * unRegBackAction resets.
 */
using System;


using GarvaFen;

//! 卡池编辑的附加场景。
public class WCGGGUIAddSceneTeamEditor
    : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTeamEditor>
{
    //! 卡池编辑的操作委托。
    public Action<WCGBattleTeamInfo> onDoneAction;

    /// <summary>
    /// Back callbacks. regBackAction adds to this delegate with +=, so every registration since the
    /// last unRegBackAction runs, in the order it was added.
    /// </summary>
    private Action _m_dOnBackAction;
    private _IWCGGUISceneTeamInfoData _m_tiTeamInfoData;
    private WCGTeamConfigRefObj _m_dTeamConfigRef;
    /// <summary>
    /// The team shown prefilled in the editor. It stays null when the team config lookup fails, or
    /// when the save type allows reuse but the last race team has no selected card.
    /// </summary>
    private WCGBattleTeamInfo _m_btiPreTeamInfo;
    private bool _m_bIsFight;
    private long _m_iCountdownTime;        // 倒计时时间
    private bool _m_bIsLevelDependWithQuality = false;

    //! 构造函数。
    public WCGGGUIAddSceneTeamEditor()
    {
        // Starts with no back or done handler, so executeBackAction falls back to the queue
        // rollback until EnterScene registers one.
        unRegBackAction();
        onDoneAction = null;
    }

    public bool IsLevelDependWithQuality
    {
        get { return _m_bIsLevelDependWithQuality; }
    }

    //! 上一步操作委托。
    public Action onBackDelegate
    {
        get { return _m_dOnBackAction; }
    }
    //! 卡池对应的数据。
    public _IWCGGUISceneTeamInfoData teamInfoData
    {
        get { return _m_tiTeamInfoData; }
    }
    //! 配置数据。
    public WCGTeamConfigRefObj TeamConfigRef
    {
        get { return _m_dTeamConfigRef; }
    }

    //! 战斗开始后卡池切换界面的特殊响应判定。
    public bool isFight
    {
        get { return _m_bIsFight; }
    }
    //! 倒计时计数表。
    public long countdownTime
    {
        get { return _m_iCountdownTime; }
    }
    //! 前置卡池。
    public WCGBattleTeamInfo preTeamInfo
    {
        get { return _m_btiPreTeamInfo; }
    }

    //! 进入场景。
    protected override void _onEnterScene()
    {
        // The counter expects exactly one step. The team window's load-done callback adds that
        // step, which triggers setSceneInited and then _onSceneInited.
        ALStepCounter sc = new ALStepCounter();
        sc.resetStepInfo();
        sc.chgTotalStepCount(1);
        sc.regAllDoneDelegate(setSceneInited);
        WCGGGUIWndTeam.instance.load();
        WCGGGUIWndTeam.instance.regLoadDoneDelegate(sc.addDoneStepCount);
    }
    //! 退出场景。
    protected override void _onQuitScene()
    {
        unRegBackAction();
        onDoneAction = null;
        // Discards the team window that _onEnterScene loaded, so the next entry loads it again.
        WCGGGUIWndTeam.instance.discard();
    }
    //! 场景初始化完毕。
    protected override void _onSceneInited()
    {
        // When init completes, the center tips and team windows are shown and the horse-race lamp
        // is hidden.
        WCGGGUIWndCenterTips.instance.showWnd();
        WCGGGUIWndTeam.instance.showWnd();
        WCGGGUIWndHorseRaceLamp.instance.hideWnd();
    }

    //! 进入场景。
    public void EnterScene(Action _onBackAction, long _dungeonID,
        Action<WCGBattleTeamInfo> _onDoneAction, bool _isFight = true,
        long _countdown = 0, bool _isLevelDependWithQuality = false)
    {
        // An unknown dungeon ID that yields no ref returns silently: no callback is stored and the
        // scene is not shown.
        WCGDungeonRefObj dungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_dungeonID);
        if (dungeonRef != null) EnterScene(dungeonRef, _onBackAction, _onDoneAction, _isFight, _countdown, _isLevelDependWithQuality);
    }
    //! 进入场景。
    public void EnterScene(WCGDungeonRefObj _dungeonRef,
        Action _onBackAction, Action<WCGBattleTeamInfo> _onDoneAction,
        bool _isFight = true, long _countdown = 0, bool _isLevelDependWithQuality = false)
    {
        // The data object must be set before _initData, because _initData reads its config ID,
        // save type, race and selections.
        _m_tiTeamInfoData = new WCGGUISceneTeamInfoDungeonRef(_dungeonRef);
        _initData(_onBackAction, _onDoneAction, _isFight, _countdown, _isLevelDependWithQuality);
    }
    //! 进入场景。
    public void EnterScene(long _teamConfigID,
        Action _onBackAction, Action<WCGBattleTeamInfo> _onDoneAction,
        bool _isFight = true, long _countdown = 0, bool _isLevelDependWithQuality = false)
    {
        _m_tiTeamInfoData = new WCGGUISceneTeamInfoDefaultSettingRef(_teamConfigID);
        _initData(_onBackAction, _onDoneAction, _isFight, _countdown, _isLevelDependWithQuality);
    }
    //! 进入场景的数据初始化。
    protected void _initData(Action _onBackAction, Action<WCGBattleTeamInfo> _onDoneAction,
        bool _isFight = true, long _countdown = 0, bool _isLevelDependWithQuality = false)
    {
        // The team config ref is looked up from the data object's config ID. If no ref is found,
        // the prefill steps below are skipped and preTeamInfo stays null.
        _m_dTeamConfigRef = WCGSingleton<WCGRefCoreMgr>.instance.teamConfigMap.getRef(_m_tiTeamInfoData.TeamConfigId);
        _m_btiPreTeamInfo = null;
        if (_m_dTeamConfigRef != null)
        {
            // With READ_ONLY or READ_SAVE, the last race team is reused only if it has a selected
            // card. Otherwise no prefill is made.
            if (_m_tiTeamInfoData.TeamSaveType == EWCGBattleTeamSaveType.READ_ONLY ||
                _m_tiTeamInfoData.TeamSaveType == EWCGBattleTeamSaveType.READ_SAVE)
            {
                if (WCGSingleton<LANRARIABattleTeamSetting>.instance.LastRaceTeam.hasSelectCard)
                {
                    _m_btiPreTeamInfo = WCGSingleton<LANRARIABattleTeamSetting>.instance.LastRaceTeam;
                }
            }
            // With CONFIG_ONLY, a fresh team is built from the data object's race, config ID,
            // actors and heroes.
            if (_m_btiPreTeamInfo == null && _m_tiTeamInfoData.TeamSaveType == EWCGBattleTeamSaveType.CONFIG_ONLY)
            {
                _m_btiPreTeamInfo = new WCGBattleTeamInfo();
                _m_btiPreTeamInfo.setRaceId(_m_tiTeamInfoData.SelectRace);
                _m_btiPreTeamInfo.setTeamConfigID(_m_tiTeamInfoData.TeamConfigId);
                _m_btiPreTeamInfo.setActorIds(_m_tiTeamInfoData.SelectedActor);
                _m_btiPreTeamInfo.setHeroIds(_m_tiTeamInfoData.SelectedHero);
            }
        }

        _m_bIsFight = _isFight;
        // If EnterScene is called again before a quit, the new back action is combined with the
        // old one, and both run on back.
        regBackAction(_onBackAction);
        onDoneAction = _onDoneAction;
        _m_iCountdownTime = _countdown;
        _m_bIsLevelDependWithQuality = _isLevelDependWithQuality;
        // The scene is shown last, after every field for this entry is stored.
        showScene();
    }

    //! 设置等级是否与品质关联
    public void setIslevelDependWithQuality(bool _isDepand)
    {
        _m_bIsLevelDependWithQuality = _isDepand;
    }

    //! 隐藏场景。
    public void hideScene(Action _delegate)
    {
        // When the scene is not entered there is no window to hide, so only the delegate runs.
        // Otherwise the team window is hidden first and the delegate runs after it.
        if (isEntered == false)
        {
            if (_delegate != null)
            {
                _delegate();
            }
            return;
        }

        WCGGGUIWndTeam.instance.hideWnd();
        if (_delegate != null)
        {
            _delegate();
        }
    }

    //! 显示场景。
    public void showScene()
    {
        // On the first show, the scene is entered and showing the team window waits for the init
        // callback. When the scene is already entered, the window is shown at once.
        if (isEntered == false)
        {
            enterScene();
            regInitDelegate(delegate()
            {
                WCGGGUIWndTeam.instance.showWnd();
            });
        }
        else
        {
            WCGGGUIWndTeam.instance.showWnd();
        }
    }
    //! 执行返回动作。
    public void executeBackAction()
    {
        // With no registered back action, the UI queue manager's Esc rollback runs instead.
        if (_m_dOnBackAction != null)
        {
            _m_dOnBackAction();
        }
        else
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
        }
    }
    //! 注册返回委托。
    public void regBackAction(Action _action)
    {
        // A null action is ignored, so existing registrations stay in place.
        if (_action != null)
        {
            _m_dOnBackAction += _action;
        }
    }
    //! 注销返回委托。
    public void unRegBackAction()
    {
        _m_dOnBackAction = null;
    }
}
