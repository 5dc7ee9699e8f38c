/*
 * Runs the PVE loading overlay. Entering loads the loading window and closes the GUI queue's
 * rollback; when the load finishes, the window is shown on top and the scene is marked inited.
 * startLoadShow stores a list of asset paths, bumps a serial number and queues two per-frame
 * tasks. One task cycles preview prefabs through chgPrefabShow every fade interval, and the other
 * copies battle load progress into the window while it is shown. Each task captures the serial
 * when it is created and stops re-queuing itself once the serial changes, which happens on every
 * startLoadShow and on quit. Quitting clears the list, discards the window and reopens rollback.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIAddScenePVELoadMist : _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePVELoadMist>
{
    /// <summary>
    /// Serial that tasks compare against. It starts at 1 and only grows, so a task created under
    /// one show stops after the next startLoadShow or quit.
    /// </summary>
    protected int _m_iShowSerialize = 1;

    protected List<WCGCommonAssetPathInfo> _m_lCommonAssetPatnInfoList = null;
    /// <summary>
    /// Position in the asset list of the next prefab to show; it wraps back to 0.
    /// </summary>
    protected int _m_iIndex = 0;

    public WCGGGUIAddScenePVELoadMist()
        : base()
    {
    }

	protected override void _onEnterScene()
	{
        WCGGGUIWndPVELoadMist.instance.load(_onLoadingInited);       
        WCGSingleton<WCGGUIQueueMgr>.instance.CloseRollBack();
	}

    protected override void _onQuitScene()
    {
        _m_lCommonAssetPatnInfoList = null;
        _m_iShowSerialize++;
        _m_iIndex = 0;

        WCGGGUIWndPVELoadMist.instance.discard();
        WCGSingleton<WCGGUIQueueMgr>.instance.OpenRollBack();
    }

    protected override void _onSceneInited()
    { }

    /*===========================================================================
     * 加载界面初始化好了
     *=========================================================================*/
    protected void _onLoadingInited()
    {
        WCGGGUIWndPVELoadMist.instance.showWnd();

        if (null != WCGGGUIWndPVELoadMist.instance.wnd && null != WCGGGUIWndPVELoadMist.instance.wnd.transform)
        {
            // Moving the window to the last sibling draws it above its sibling UI.
            WCGGGUIWndPVELoadMist.instance.wnd.transform.SetAsLastSibling();
        }

        setSceneInited();
    }

    /*============================================================================
     * 初始化之后，开始循环显示
     *==========================================================================*/
    public void startLoadShow(List<WCGCommonAssetPathInfo> _prefabList)
    {
        _m_lCommonAssetPatnInfoList = _prefabList;

        // Invalidates tasks still queued from an earlier call before the new tasks capture the
        // serial.
        _m_iShowSerialize++;
        _m_iIndex = 0;
        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskShowPVELoadPrefab());
        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskSetPVEPreLoadProcess());
    }

    public void chgPrefabShow()
    {
        // An empty list shows nothing and leaves the index unchanged.
        if (_m_lCommonAssetPatnInfoList.Count == 0)
        {
            return;
        }

        WCGGGUIWndPVELoadMist.instance.loadPrefabObj(_m_lCommonAssetPatnInfoList[_m_iIndex]);

        // Example: with three entries the index goes 0, 1, 2, then back to 0.
        _m_iIndex++;
        if (_m_iIndex >= _m_lCommonAssetPatnInfoList.Count)
        {
            _m_iIndex = 0;
        }
    }

    /// <summary>
    /// Per-frame task that pushes the battle stage's total load progress into the loading window.
    /// </summary>
    protected class WCGMonoTaskSetPVEPreLoadProcess : _IALBaseMonoTask
    {
        protected int _m_iSerialize;

        public WCGMonoTaskSetPVEPreLoadProcess()
            : base()
        {
            _m_iSerialize = _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePVELoadMist>.instance._m_iShowSerialize;
        }

        public void deal()
        {
            // Returning without re-queuing ends the task for good.
            if (WCGGGUIWndPVELoadMist.instance == null || _m_iSerialize != _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePVELoadMist>.instance._m_iShowSerialize)
            {
                return;
            }

            if (WCGGGUIWndPVELoadMist.instance.isShow)
            {
                if (_AWCGGStageBattle.instance != null)
                {
                    WCGGGUIWndPVELoadMist.instance.setPreLoadProcess(_AWCGGStageBattle.instance.totalLoadProcess);
                }

                // Re-queues itself for the next frame only while the window is shown, so hiding
                // the window ends the updates.
                ALMonoTaskMgr.instance.addNextFrameTask(this);
            }
        }
    }

    /// <summary>
    /// Drives preview rotation. The first run shows a prefab at once, and later runs change it once
    /// fade time has passed since the last change.
    /// </summary>
    protected class WCGMonoTaskShowPVELoadPrefab : _IALBaseMonoTask
    {
        protected int _m_iSerialize;
        protected float _m_fStartTime;
        protected float _m_fFadeTime;

        public WCGMonoTaskShowPVELoadPrefab()
            : base()
        {
            _m_iSerialize = _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePVELoadMist>.instance._m_iShowSerialize;
            _m_fFadeTime = WCGGGUIWndPVELoadMist.instance.wnd.SinglePrefabfadeTime;
        }

        public void deal()
        {
            if (_m_iSerialize != _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePVELoadMist>.instance._m_iShowSerialize)
            {
                return;
            }

            if (null == WCGGGUIWndPVELoadMist.instance.wnd)
            {
                return;
            }

            if (_m_fStartTime == 0.0f)
            {
                _m_fStartTime = Time.realtimeSinceStartup;
                _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePVELoadMist>.instance.chgPrefabShow();
            }
            else
            {
                // Example: with a fade time of 2 seconds, a change at 10.0 is followed by the next
                // change on the first frame at or after 12.0.
                if (Time.realtimeSinceStartup - _m_fStartTime >= _m_fFadeTime)
                {
                    _m_fStartTime = Time.realtimeSinceStartup;
                    _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePVELoadMist>.instance.chgPrefabShow();
                }
            }

            // Unlike the progress task, this one re-queues every frame until the serial changes or
            // the window is gone.
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }
}
