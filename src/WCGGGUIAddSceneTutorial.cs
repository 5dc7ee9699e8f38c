/*
 * Keeps one tutorial window for each tutorial level inside an additional UI scene, keyed by the
 * level's index name, and tracks one entry as the current tutorial. Each entry loads its window
 * once and queues every done callback that arrives while that load runs. When loading ends, the
 * entry hides the window and then runs the queued callbacks. showTutorial hides the previous
 * current entry and loads the requested one with its own show method as the done callback, so the
 * window appears once it is ready. Quitting the scene discards every entry and empties the
 * dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;
using System;

public class WCGGGUIAddSceneTutorial
    : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>
{
    // class
    public class WCGGBattleAddTutorialLevelInfo
    {
        private WCGBattleTutorialLevelInfo _m_tTutorialInfo;
        private WCGGGUIWndTutorial _m_wnd;
        private bool _m_bIsStartLoad;
        private bool _m_bIsDone;
        /// <summary>
        /// Multicast list of callers waiting for the load to finish. It runs once and is set to
        /// null in _onWndLoaded or discard.
        /// </summary>
        private System.Action _m_dDoneDelegate;

        public WCGGBattleAddTutorialLevelInfo(WCGBattleTutorialLevelInfo _info)
        {
            _m_tTutorialInfo = _info;
            _m_wnd = null;
            _m_bIsStartLoad = false;
            _m_bIsDone = false;
            _m_dDoneDelegate = null;
        }

        public bool IsShow
        {
            get
            {
                // False while no window has been created.
                return (_m_wnd == null) ? false : _m_wnd.isShow;
            }
        }
        public WCGGGUIWndTutorial Wnd
        {
            get
            {
                return _m_wnd;
            }
        }
        public WCGBattleTutorialLevelInfo tutorialInfo
        {
            get
            {
                return _m_tTutorialInfo;
            }
        }

        /// <summary>
        /// Three cases. After the load has finished, the callback runs at once. While the load is
        /// running, the callback joins the queue. Otherwise the window is created from the level's
        /// asset path and object name, and its load begins. A null callback is skipped in the first
        /// case and adds nothing in the other two.
        /// </summary>
        public void load(System.Action _doneDelegate)
        {
            if (_m_bIsDone)
            {
                if (_doneDelegate != null)
                    _doneDelegate();
                return;
            }
            if (_m_bIsStartLoad)
            {
                _m_dDoneDelegate += _doneDelegate;
                return;
            }
            _m_bIsStartLoad = true;
            // 加载窗体
            _m_wnd = new WCGGGUIWndTutorial(_m_tTutorialInfo.assetPath, _m_tTutorialInfo.wndObjName);
            _m_dDoneDelegate += _doneDelegate;
            _m_wnd.load(_onWndLoaded);
        }
        /// <summary>
        /// Runs when the window finishes loading. It marks the entry done and hides the window, so
        /// a load alone never leaves the window visible. The queued callbacks run after the hide,
        /// so a show among them wins.
        /// </summary>
        protected void _onWndLoaded()
        {
            _m_bIsDone = true;
            if (_m_wnd != null)
                _m_wnd.hideWnd();
            if (_m_dDoneDelegate != null)
                _m_dDoneDelegate();
            _m_dDoneDelegate = null;
        }
        //////////////////////////////////////////////////////////////////////////
        // 显示 隐藏
        public void hide()
        {
            // Returns early before load and after discard, when there is no wrapper or no window
            // object.
            if (_m_wnd == null ||
                null == _m_wnd.wnd)
                return;
            _m_wnd.hideWnd();
        }
        public void show()
        {
            if (_m_wnd == null || 
                null == _m_wnd.wnd)
                return;
            _m_wnd.showWnd();
        }

        //////////////////////////////////////////////////////////////////////////
        // 销毁
        public void discard()
        {
            // Callers still waiting on an unfinished load are called once here before the window
            // is discarded, so no queued callback is left pending.
            if (_m_dDoneDelegate != null)
                _m_dDoneDelegate();
            _m_dDoneDelegate = null;

            if (_m_wnd != null)
                _m_wnd.discard();
            _m_wnd = null;
        }
    }

    //////////////////////////////////////////////////////////////////////////
    private Dictionary<string, WCGGBattleAddTutorialLevelInfo> _m_dTutorialLevelDic;
    /// <summary>
    /// The entry last passed to showTutorial; hideCurTutorial and the two Cur properties read it.
    /// </summary>
    private WCGGBattleAddTutorialLevelInfo _m_tCurTutorialLevelInfo;

    public WCGGGUIAddSceneTutorial()
    {
        _m_dTutorialLevelDic = new Dictionary<string, WCGGBattleAddTutorialLevelInfo>();
    }

    //////////////////////////////////////////////////////////////////////////

    // override
    protected override void _onEnterScene()
    {
        // Nothing is preloaded, because windows load per level on demand, so the scene counts as
        // inited at once.
        setSceneInited();
    }
    protected override void _onQuitScene()
    {
        // 全销毁
        foreach (WCGGBattleAddTutorialLevelInfo _level in _m_dTutorialLevelDic.Values)
        {
            if (_level != null)
                _level.discard();
        }
        _m_dTutorialLevelDic.Clear();

        // The movement mask additional scene is quit along with this one, but only if it is
        // currently entered.
        if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.isEntered)
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.quitScene();
    }

    protected override void _onSceneInited()
    {
    }

    /// <summary>
    /// Preloads a level's window without showing it. A null info is ignored, and its callback is
    /// then never called.
    /// </summary>
    public void load(WCGBattleTutorialLevelInfo _info, System.Action _doneDelegate)
    {
        if (_info == null)
            return;
        string _index = _info.makeIndexName();
        if (_m_dTutorialLevelDic.ContainsKey(_index))
        {
            _m_dTutorialLevelDic[_index].load(_doneDelegate);
        }
        else
        {
            WCGGBattleAddTutorialLevelInfo t_info = new WCGGBattleAddTutorialLevelInfo(_info);
            _m_dTutorialLevelDic.Add(_index, t_info);
            t_info.load(_doneDelegate);
        }
    }
    public void showTutorial(WCGBattleTutorialLevelInfo _info)
    {
        if (_info == null)
            return;

        //隐藏之前教学
        if (_m_tCurTutorialLevelInfo != null && 
            _m_tCurTutorialLevelInfo.tutorialInfo != _info)
        {
            // Compared by reference, so a different info object for the same level also hides the
            // entry here; the code below then shows it again.
            _m_tCurTutorialLevelInfo.hide();
        }

        string _index = _info.makeIndexName();
        if (_m_dTutorialLevelDic.ContainsKey(_index))
        {
            WCGGBattleAddTutorialLevelInfo t_info = _m_dTutorialLevelDic[_index];
            if (t_info == null)
                return;
            // An entry already on screen is hidden first. Because its load is done, load then
            // calls show at once, so the window is hidden and shown again within this call.
            if (t_info.IsShow)
                t_info.hide();
            _m_dTutorialLevelDic[_index].load(t_info.show);
            _m_tCurTutorialLevelInfo = _m_dTutorialLevelDic[_index];
        }
        else
        {
            // First request for this level: the entry is created, stored and loaded, and it shows
            // itself when the load ends.
            WCGGBattleAddTutorialLevelInfo t_info = new WCGGBattleAddTutorialLevelInfo(_info);
            _m_dTutorialLevelDic.Add(_index, t_info);
            t_info.load(t_info.show);

            _m_tCurTutorialLevelInfo = t_info;
        }
    }
    public WCGGBattleAddTutorialLevelInfo CurTutorialLevelInfo
    {
        get{
            return _m_tCurTutorialLevelInfo;
        }
    }
    public WCGGGUIWndTutorial CurtutorialWnd
    {
        get
        {   
            // Null when there is no current entry or when that entry holds no window.
            return _m_tCurTutorialLevelInfo == null ? null : _m_tCurTutorialLevelInfo.Wnd;
        }
    }

    public void hideCurTutorial()
    {
        if(_m_tCurTutorialLevelInfo != null)
            _m_tCurTutorialLevelInfo.hide();
    }
}
