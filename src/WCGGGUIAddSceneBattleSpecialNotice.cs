/*
 * Manages in-battle special notice windows, keeping one loader per notice keyed by the notice's
 * makeIndexName so repeated requests reuse the same window. load preloads, showAddNotice loads if
 * needed and then shows, and showSingleNotice hands the notice to WCGShowAddNoticeMonoTask unless
 * the window with the same key is visible. Each WCGGBattleAddNoticeLoadInfo creates its window on
 * first load, queues callbacks while loading, hides the window once loaded and then runs them.
 * Quitting the scene discards every loader and empties the dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// --------------------------------------------------
/// WCGGGUIAddSceneBattleSpecialNotice
/// 战斗过程中的特殊提示场景
/// --------------------------------------------------
public class WCGGGUIAddSceneBattleSpecialNotice : _AWCGBasicAdditionUIScene
{
    // 加强通告列表
    private Dictionary<string, WCGGBattleAddNoticeLoadInfo> _m_dicSpecialNoticeDic;



    /*
     * 初始化函数
     */
    public WCGGGUIAddSceneBattleSpecialNotice()
    {
        _m_dicSpecialNoticeDic = new Dictionary<string, WCGGBattleAddNoticeLoadInfo>();
    }


    /*
     * 继承接口
     */
    protected override void _onEnterScene()
    {
        setSceneInited();
    }
    protected override void _onQuitScene()
    {
        // discard also runs any callbacks still waiting on a load, so callers queued through load
        // or showAddNotice are invoked even when the window never finished loading.
        foreach(WCGGBattleAddNoticeLoadInfo info in _m_dicSpecialNoticeDic.Values)
        {
            if(null != info)
            {
                info.discard();
            }
        }
        _m_dicSpecialNoticeDic.Clear();
    }
    protected override void _onSceneInited()
    {
    }










    public void load(WCGBattleSpecialNoticeInfo _info, Action _doneDelegate)
    {
        // A null notice is ignored and the callback is never called.
        if(null == _info)
        {
            return;
        }

        string idx = _info.makeIndexName();
        // An existing loader is reused: its callback runs at once if loading finished, or is
        // queued if loading is still in progress.
        if(_m_dicSpecialNoticeDic.ContainsKey(idx))
        {
            _m_dicSpecialNoticeDic[idx].load(_doneDelegate);
        }
        else
        {
            WCGGBattleAddNoticeLoadInfo newInfo = new WCGGBattleAddNoticeLoadInfo(_info);
            _m_dicSpecialNoticeDic.Add(idx, newInfo);
            newInfo.load(_doneDelegate);
        }
    }

    /*
     * 展示加强通告
     */
    public void showAddNotice(WCGBattleSpecialNoticeInfo _info)
    {
        if(null == _info)
        {
            return;
        }

        WCGGBattleAddNoticeLoadInfo loadInfo;
        string idx = _info.makeIndexName();
        if (_m_dicSpecialNoticeDic.ContainsKey(idx))
        {
            loadInfo = _m_dicSpecialNoticeDic[idx];
            if (null == loadInfo)
            {
                return;
            }

            // A visible notice is hidden and then shown again through load, which calls show at
            // once when the window is ready or after it finishes loading.
            if(loadInfo.IsShow)
            {
                loadInfo.hide();
            }

            _m_dicSpecialNoticeDic[idx].load(loadInfo.show);
        }
        else
        {
            loadInfo = new WCGGBattleAddNoticeLoadInfo(_info);
            _m_dicSpecialNoticeDic.Add(idx, loadInfo);
            loadInfo.load(loadInfo.show);
        }
    }
    /*
     * 展示单体通告
     */
    public void showSingleNotice(WCGBattleSpecialNoticeInfo _info)
    {
        if (null == _info)
        {
            return;
        }

        string idx = _info.makeIndexName();
        // Skipped while the add-notice window with the same key is on screen, so both kinds of
        // display are not started for one notice.
        if(_m_dicSpecialNoticeDic.ContainsKey(idx) && _m_dicSpecialNoticeDic[idx].IsShow)
        {
            return;
        }

        WCGShowAddNoticeMonoTask.dealAction(_info);
    }




    /// <summary>
    /// Goes through three states: not started (both flags false), loading (_m_bIsStartLoad true)
    /// and done (_m_bIsDone true); callbacks passed to load are handled differently in each.
    /// </summary>
    public class WCGGBattleAddNoticeLoadInfo
    {
        // 消息数据
        private WCGBattleSpecialNoticeInfo          _m_niNoticeInfo;
        // 窗口对象
        private WCGGGUIWndBattleAddNotice           _m_wnd;
        // 加载状态
        private bool                                _m_bIsStartLoad;
        private bool                                _m_bIsDone;
        private Action                              _m_dDoneDelegate;

        // 读取接口
        public bool IsShow
        {
            // False until load has created the window.
            get { return null == _m_wnd ? false : _m_wnd.isShow; }
        }
        public WCGBattleSpecialNoticeInfo noticeInfo
        {
            get { return _m_niNoticeInfo; }
        }


        /*
         * 构造
         */
        public WCGGBattleAddNoticeLoadInfo(WCGBattleSpecialNoticeInfo _info)
        {
            _m_niNoticeInfo = _info;
            _m_wnd = null;
            _m_bIsStartLoad = false;
            _m_bIsDone = false;
            _m_dDoneDelegate = null;
        }

        public void load(Action _doneDelegate)
        {
            if (_m_bIsDone)
            {
                if (null != _doneDelegate)
                {
                    _doneDelegate();
                }
                return;
            }
            else if (_m_bIsStartLoad)
            {
                // Still loading: the callback is added to the combined delegate and runs when
                // _onWndLoaded fires.
                _m_dDoneDelegate += _doneDelegate;
            }
            else
            {
                _m_bIsStartLoad = true;
                // First load: the window object is created from the notice's asset path and object
                // name before its own load starts.
                _m_wnd = new WCGGGUIWndBattleAddNotice(_m_niNoticeInfo.assetPath, _m_niNoticeInfo.wndObjName);

                // 完成回调
                _m_dDoneDelegate += _doneDelegate;
                _m_wnd.load(_onWndLoaded);
            }
        }
        protected void _onWndLoaded()
        {
            _m_bIsDone = true;
            if (null != _m_wnd)
            {
                // A freshly loaded window is hidden so it appears only when show is called.
                _m_wnd.hideWnd();
            }

            if(null != _m_dDoneDelegate)
            {
                _m_dDoneDelegate();
            }
            // Cleared so each queued callback runs once; later loads take the _m_bIsDone branch
            // and call back at once.
            _m_dDoneDelegate = null;
        }
        // 隐藏
        public void hide()
        {
            // Before the window or its underlying object exists, hide and show do nothing.
            if (null == _m_wnd || null == _m_wnd.wnd)
            {
                return;
            }

            _m_wnd.hideWnd();
        }
        // 整体显示
        public void show()
        {
            if (null == _m_wnd || null == _m_wnd.wnd)
            {
                return;
            }

            _m_wnd.showWnd();
        }


        public void discard()
        {
            if(null != _m_dDoneDelegate)
            {
                _m_dDoneDelegate();
            }
            _m_dDoneDelegate = null;

            if(null != _m_wnd)
            {
                _m_wnd.discard();
            }
            _m_wnd = null;
        }
    }
}
