/*
 * Shows out-of-combat tutorial windows one at a time, each described by a
 * WCGBattleTutorialLevelInfo. The nested WCGGAddTutorialInfo owns one window: it builds it from
 * the info's asset path and object name, loads it once, hides it when loaded and runs callbacks
 * queued during the load. showTutorial enters the scene and reuses the current holder when it
 * holds the same info object; otherwise it discards that holder and builds a new one. Quitting
 * discards the current holder and quits the movement mask scene if it is entered.
 */
using UnityEngine;

public class WCGGGUIAddSceneOutCombatTutorial : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>
{
    private WCGGGUIAddSceneOutCombatTutorial.WCGGAddTutorialInfo _m_tCurTutorialInfo = null;

    #region property
    public WCGGGUIAddSceneOutCombatTutorial.WCGGAddTutorialInfo currentTutorial {
        get { return _m_tCurTutorialInfo; }
    }
    public WCGGGUIWndOutCombatTutorial currentTutorialWnd { get { return null == _m_tCurTutorialInfo ? null : _m_tCurTutorialInfo.Wnd; } }
    #endregion
    #region scene
    protected override void _onEnterScene()
    {
        setSceneInited();
    }
    protected override void _onQuitScene()
    {
        if(null != _m_tCurTutorialInfo)
            _m_tCurTutorialInfo.discard();
        _m_tCurTutorialInfo = null;
        if(WCGGGUIAddSceneMovementMask.instance.isEntered)
            WCGGGUIAddSceneMovementMask.instance.quitScene();
    }
    protected override void _onSceneInited(){}
    #endregion

    /// <summary>
    /// The holder built here is not stored, so a later showTutorial for the same info does not find
    /// it and builds its own.
    /// </summary>
    public void load(WCGBattleTutorialLevelInfo _info, System.Action _doneDelegate)
    {
        if (null == _info)
            return;
        WCGGAddTutorialInfo tInfo = new WCGGAddTutorialInfo(_info);
        tInfo.load(_doneDelegate);
    }
    public void showTutorial(WCGBattleTutorialLevelInfo _info)
    {
        if (null == _info)
            return;
        enterScene();
        // Reuse compares references, not contents. load on a finished holder calls show at once;
        // on a holder still loading, show is queued.
        if (null != _m_tCurTutorialInfo && _m_tCurTutorialInfo.tutorialResInfo == _info)
        {
            _m_tCurTutorialInfo.load(_m_tCurTutorialInfo.show);
            return;
        }
        if (null != _m_tCurTutorialInfo)
            _m_tCurTutorialInfo.discard();
        WCGGAddTutorialInfo tInfo = new WCGGAddTutorialInfo(_info);
        tInfo.load(tInfo.show);
        _m_tCurTutorialInfo = tInfo;
    }

    public class WCGGAddTutorialInfo
    {
        private WCGBattleTutorialLevelInfo _m_tTutorialResInfo;
        private WCGGGUIWndOutCombatTutorial _m_wnd;

        private bool _m_bIsStartLoad;
        private bool _m_bIsDone;
        private System.Action _m_dDoneDelegate;

        public WCGGAddTutorialInfo(WCGBattleTutorialLevelInfo _info)
        {
            _m_tTutorialResInfo = _info;
            _m_wnd = null;
            _m_bIsStartLoad = false;
            _m_bIsDone = false;
            _m_dDoneDelegate = null;
        }

        #region property
        public bool IsShow
        {
            get { return null == _m_wnd ? false : _m_wnd.isShow; }
        }
        public WCGGGUIWndOutCombatTutorial Wnd
        {
            get { return _m_wnd; }
        }
        public WCGBattleTutorialLevelInfo tutorialResInfo
        {
            get { return _m_tTutorialResInfo; }
        }
        #endregion

        /// <summary>
        /// There are three cases. If the window is already loaded, the callback runs now. If a load
        /// is in progress, the callback is appended to the queue. Otherwise the method creates the
        /// window, queues the callback and starts the load. Appending a null callback leaves the
        /// queue unchanged, because combining with null returns the other delegate.
        /// </summary>
        public void load(System.Action _doneDelegate)
        {
            if (_m_bIsDone)
            {
                if (null != _doneDelegate)
                    _doneDelegate();
                return;
            }
            else if (_m_bIsStartLoad)
            {
                _m_dDoneDelegate += _doneDelegate;
                return;
            }
            _m_bIsStartLoad = true;
            _m_wnd = new WCGGGUIWndOutCombatTutorial(_m_tTutorialResInfo.assetPath, _m_tTutorialResInfo.wndObjName);
            _m_dDoneDelegate += _doneDelegate;
            _m_wnd.load(_onWndLoaded);
        }
        /// <summary>
        /// Hides the window right after it loads, so nothing appears until show is called; queued
        /// callbacks then run once and are cleared.
        /// </summary>
        protected void _onWndLoaded()
        {
            _m_bIsDone = true;
            if(null != _m_wnd)
                _m_wnd.hideWnd();
            if (null != _m_dDoneDelegate)
                _m_dDoneDelegate();
            _m_dDoneDelegate = null;
        }
        public void hide()
        {
            if (null == _m_wnd || null == _m_wnd.wnd)
                return;
            _m_wnd.hideWnd();
        }
        public void show()
        {
            if (null == _m_wnd || null == _m_wnd.wnd)
                return;
            _m_wnd.showWnd();
        }
        /// <summary>
        /// Runs any callbacks still queued before dropping the window, so callers waiting on an
        /// unfinished load are still called back.
        /// </summary>
        public void discard()
        {
            if (null != _m_dDoneDelegate)
                _m_dDoneDelegate();
            _m_dDoneDelegate = null;
            if (null != _m_wnd)
                _m_wnd.discard();
            _m_wnd = null;
        }
    }
}
