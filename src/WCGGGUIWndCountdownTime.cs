/*
 * Shows a seconds countdown in an additional-layer window and runs a callback when it ends.
 * setCountdownTime stores an absolute deadline, a display threshold and the callback. While the
 * window is shown, each UPDATE message recomputes the whole seconds left against
 * Time.realtimeSinceStartup. It redraws the label and replays its animation once per changed
 * second, and fires the callback once at zero. Because the deadline is absolute, time spent hidden
 * still counts, but the callback only fires on a tick while the window is shown.
 */
using UnityEngine;

public class WCGGGUIWndCountdownTime : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoCountdownTime>
{
    public WCGGGUIWndCountdownTime() : base(GarvaFen.EALUIWndLayer.ADDITION)
    {
    }

    public static WCGGGUIWndCountdownTime instance
    {
        get
        {
            if(_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCountdownTime();
            }
            return _g_instance;
        }
    }
    private static WCGGGUIWndCountdownTime _g_instance = new WCGGGUIWndCountdownTime();

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoCountdownTime.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoCountdownTime.objName;
        }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _onTimerUpdate);
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _onTimerUpdate);
    }

    protected override void _onWndInitDone()
    {
    }

    private void showCountdownTime(int _time)
    {
        if(null == wnd)
        {
            return;
        }

        //设置时间
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTime, _time);

        //播放动画
        if(null != wnd.anim)
        {
            if(wnd.anim.isPlaying)
            {
                wnd.anim.Stop();
            }
            wnd.anim.Play();
        }
    }

    private void _onTimerUpdate(params object[] objs)
    {
        if (_m_bIsStop)
        {
            return;
        }

        // Example: deadline 100 and realtimeSinceStartup 94.7 truncate to 6 seconds left; with a
        // show threshold of 5 nothing is drawn until 95.x gives 5.
        _m_lCurTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;
        if (_m_lCurTime <= 0)
        {
            _m_bIsStop = true;
            // The callbacks are taken and cleared before running, so a callback that calls
            // setCountdownTime again keeps the callback it just added.
            System.Action quitCallBack = _m_dQuitCallBack;
            _m_dQuitCallBack = null;
            if(null != quitCallBack)
            {
                quitCallBack();
            }
           
            return;
        }

        if (_m_lLastTime != _m_lCurTime)
        {
            _m_lLastTime = _m_lCurTime;
            if (_m_lShowTime >= _m_lCurTime)
            {
                showCountdownTime((int)_m_lCurTime);
            }
        }
    }

    /// <summary>
    /// _curTime must be an end time in seconds on the realtimeSinceStartup clock. Callbacks are
    /// combined with +=, so several calls before expiry all fire together.
    /// </summary>
    public void setCountdownTime(long _curTime,int _showTime,System.Action _quit)
    {
        if(null != _quit)
        {
            _m_dQuitCallBack += _quit;
        }
        _m_lShowTime = _showTime;
        _m_lCountdownTime = _curTime;
        _m_bIsStop = false;
    }
    #region 逻辑数据
    private bool _m_bIsStop = true;
    private long _m_lCountdownTime = 0;
    private long _m_lShowTime = 0;
    private long _m_lCurTime = 0;
    private long _m_lLastTime = 0;

    private System.Action _m_dQuitCallBack = null;

    #endregion
}
