/*
 * Entry button for one casual match id. A click sends the resolved casual ref and the direct-enter
 * flag to WCGCasualMatchBtnMgr. Enabling and disabling are reported to the same manager through a
 * deferred check that runs once per burst of toggles. setOpenDuration and setCloseDuration rewrite
 * their timer labels only when the duration differs from the cached one.
 */
using UnityEngine;
using GarvaFen;
using System;
using UnityEngine.UI;

public class WCGGGUIMonoCasualMatchBtn : _AALBasicUIWndMono
{
    public long casualMatchId;
    public bool isDirectEnterMatch;

    public GameObject matchBtn;
    public GameObject openingTimer;
    public Text openingTimerText;
    public GameObject closingTimer;
    public Text closingTimerText;

    public WCGGGUIMonoBaseUnlockFuncItem unlockBehaviourItem;

    private WCGCasualRef _m_crCasualRef;
    private int _m_iCurOpenDuration;
    private int _m_iCurCloseDuration;
    /// <summary>
    /// OnEnable and OnDisable set this flag, and the first queued _check to run clears it. Several
    /// toggles before that task runs therefore give a single report.
    /// </summary>
    private bool _m_bNeedCheck;

    #region get set
    public WCGCasualRef casualRef
    {
        get
        {
            return this._m_crCasualRef;
        }
    }
    #endregion
    #region wnd logic
    void Start()
    {
        ALUGUICommon.combineBtnClick(matchBtn, this._onClickBtn);

        // The ref is looked up once here, so changing casualMatchId afterwards does not refresh
        // casualRef.
        _m_crCasualRef = WCGSingleton<WCGCasualMatchBtnMgr>.instance.getCasualRef(casualMatchId);
    }

    void OnEnable()
    {
        this._m_bNeedCheck = true;
        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(this._check));
    }

    void OnDisable()
    {
        this._m_bNeedCheck = true;
        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(this._check));
    }

    protected void _check()
    {
        // In Unity, null == this is true once the component is destroyed, so a task queued before
        // destruction returns without reporting.
        if (!this._m_bNeedCheck || null == this || null == this.gameObject)
        {
            return;
        }

        this._m_bNeedCheck = false;

        // The state is read when the task runs, not when it was queued. For example, enabling and
        // then disabling before it runs queues two tasks: the first reports inactivated, and the
        // second returns because the flag is already cleared.
        if (this.gameObject.activeInHierarchy)
        {
            WCGSingleton<WCGCasualMatchBtnMgr>.instance.OnBtnActivated(this);
        }
        else
        {
            WCGSingleton<WCGCasualMatchBtnMgr>.instance.OnBtnInactivated(this);
        }
    }
    #endregion

    #region local event handler
    protected void _onClickBtn(GameObject _go)
    {
        WCGSingleton<WCGCasualMatchBtnMgr>.instance.OnBtnClick(this.casualRef, this.isDirectEnterMatch);
    }

    public void setOpenDuration(int _duration, Func<WCGCasualRef, int, string> _makeOpenTxt)
    {
        // The cache starts at 0, so a first call with 0 leaves the label as it is in the prefab.
        // The value is cached before the formatter null check, so a call with a null formatter
        // also blocks later calls that pass the same duration.
        if (_duration == this._m_iCurOpenDuration)
        {
            return;
        }

        this._m_iCurOpenDuration = _duration;
        if (null != _makeOpenTxt)
        {
            ALUGUICommon.setLabelTxt(this.openingTimerText, _makeOpenTxt(this.casualRef, _duration));
        }
    }

    public void setCloseDuration(int _duration, Func<WCGCasualRef, int, string> _makeOpenTxt)
    {
        if (_duration == this._m_iCurCloseDuration)
        {
            // This has the same caching rules as setOpenDuration, but it writes to
            // closingTimerText.
            return;
        }

        this._m_iCurCloseDuration = _duration;
        if (null != _makeOpenTxt)
        {
            ALUGUICommon.setLabelTxt(this.closingTimerText, _makeOpenTxt(this.casualRef, _duration));
        }
    }
    #endregion
}
