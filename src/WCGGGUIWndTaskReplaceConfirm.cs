/*
 * Shows a confirmation window that compares a task with the task that would replace it, and
 * reports the player's choice to the task manager. refreshWindow stores the source task and fills
 * two task info panels. The replacement comes either from a config id looked up in the task table
 * or from a config record given directly. Confirm and cancel each hide the window and then send a
 * switch reply, true or false, for the stored task's instance id; the return button only hides the
 * window and sends no reply.
 */
using System;
using UnityEngine;
using GarvaFen;

/// <summary>
/// 任务替换界面
/// </summary>
public class WCGGGUIWndTaskReplaceConfirm : _AWCGGGUIBasicWnd<WCGGGUIMonoTaskReplaceConfirm>
{
    /// <summary>
    /// 默认实例
    /// </summary>
    private static WCGGGUIWndTaskReplaceConfirm _g_instance = new WCGGGUIWndTaskReplaceConfirm();

    /// <summary>
    /// 原始任务显示对象
    /// </summary>
    private WCGGGUIWndTaskInfo _m_wSrcTaskItem;

    /// <summary>
    /// 替换后的目标任务显示对象
    /// </summary>
    private WCGGGUIWndTaskInfo _m_wDestTaskItem;


    /// <summary>
    /// 任务信息
    /// </summary>
    private WCGTaskInfo _m_tiTaskInfo;

    #region 构造函数
    /// <summary>
    /// The constructor is protected, so other code reaches the window only through instance; it
    /// sits on the normal layer.
    /// </summary>
    protected WCGGGUIWndTaskReplaceConfirm() : base(EALUIWndLayer.NORMAL) { }
    #endregion

    #region 单实例相关
    /// <summary>
    /// 默认使用的结构体实体
    /// </summary>
    public static WCGGGUIWndTaskReplaceConfirm instance
    {
        get
        {
            // The instance is recreated only if the static field was cleared, since the field is
            // already set when the class loads.
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndTaskReplaceConfirm();
            }
            return _g_instance;
        }
    }
    #endregion


    #region 重载接口
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoTaskReplaceConfirm.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoTaskReplaceConfirm.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// A reset only resets the two panels; the stored task stays until the next refreshWindow.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wSrcTaskItem != null)
        {
            _m_wSrcTaskItem.resetWnd();
        }
        if (_m_wDestTaskItem != null)
        {
            _m_wDestTaskItem.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wSrcTaskItem != null)
        {
            _m_wSrcTaskItem.discard();
        }
        _m_wSrcTaskItem = null;

        if (_m_wDestTaskItem != null)
        {
            _m_wDestTaskItem.discard();
        }
        _m_wDestTaskItem = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd) return;

        if (null != wnd.monoSrcTask)
        {
            _m_wSrcTaskItem = new WCGGGUIWndTaskInfo(wnd.monoSrcTask);
        }
        if (null != wnd.monoDestTask)
        {
            _m_wDestTaskItem = new WCGGGUIWndTaskInfo(wnd.monoDestTask);
        }

        ALUGUICommon.combineBtnClick(wnd.btnReturn, _onClickReturn);
        ALUGUICommon.combineBtnClick(wnd.btnCancel, _onClickCancelButton);
        ALUGUICommon.combineBtnClick(wnd.btnConfirm, _onClickConfirmButton);
    }
    #endregion


    /// <summary>
    /// 刷新窗口
    /// </summary>
    /// <param name="_srcTask"></param>
    /// <param name="_toBeReplaceTaskId"></param>
    public void refreshWindow(WCGTaskInfo _srcTask, Int64 _toBeReplaceTaskId)
    {
        // The task is stored before the null check, so a null task clears it and later confirm or
        // cancel clicks only hide the window.
        _m_tiTaskInfo = _srcTask;

        if (_srcTask == null)
        {
            return;
        }

        if (_m_wSrcTaskItem != null)
        {
            _m_wSrcTaskItem.setTaskItem(_srcTask.refData);
        }

        // If the id has no config record, the destination panel keeps whatever it showed before.
        WCGTaskRefObj _toBeReplaceTaskRef = WCGSingleton<WCGRefCoreMgr>.instance.taskMap.getRef(_toBeReplaceTaskId);

        if (_toBeReplaceTaskRef != null && _m_wDestTaskItem != null)
        {
            _m_wDestTaskItem.setTaskItem(_toBeReplaceTaskRef);
        }
    }


    public void refreshWindow(WCGTaskInfo _srcTask, WCGTaskRefObj _destTaskRef)
    {
        _m_tiTaskInfo = _srcTask;

        if (_srcTask == null)
        {
            return;
        }

        if (_m_wSrcTaskItem != null)
        {
            _m_wSrcTaskItem.setTaskItem(_srcTask.refData);
        }

        if (_m_wDestTaskItem != null)
        {
            // This overload passes the destination record on without a null check, leaving null
            // handling to the panel.
            _m_wDestTaskItem.setTaskItem(_destTaskRef);
        }
    }

    #region 按钮处理
    private void _onClickReturn(GameObject _gp)
    {
        hideWnd();
    }

    private void _onClickCancelButton(GameObject _gp)
    {
        hideWnd();

        if (_m_tiTaskInfo == null)
        {
            return;
        }

        // The window is hidden before the reply is sent, and no reply goes out when no task is
        // stored.
        WCGSingleton<WCGTaskMgr>.instance.reqConfrimSwitchTask(_m_tiTaskInfo.instanceId, false);
    }

    private void _onClickConfirmButton(GameObject _gp)
    {
        hideWnd();

        if (_m_tiTaskInfo == null)
        {
            return;
        }

        WCGSingleton<WCGTaskMgr>.instance.reqConfrimSwitchTask(_m_tiTaskInfo.instanceId, true);
    }
    #endregion
}
