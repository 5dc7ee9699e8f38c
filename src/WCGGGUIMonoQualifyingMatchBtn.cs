/*
 * Entry button keyed by an EWCGMatchingType. A click sends the type and the direct-enter flag to
 * WCGQualifyingMatchBtnMgr. Enabling and disabling are reported to the same manager through a
 * deferred check. The two setters rewrite their timer labels only when the duration changes.
 */
using UnityEngine;
using GarvaFen;
using System;
using UnityEngine.UI;

public class WCGGGUIMonoQualifyingMatchBtn : _AALBasicUIWndMono
{
    public EWCGMatchingType matchType;
    public bool isDirectEnterMatch;

    public GameObject matchBtn;
    public GameObject openingTimer;
    public Text openingTimerText;
    public GameObject closingTimer;
    public Text closingTimerText;

    public WCGGGUIMonoBaseUnlockFuncItem unlockBehaviourItem;

    private int _m_iCurOpenDuration;
    private int _m_iCurCloseDuration;
    /// <summary>
    /// OnEnable and OnDisable set this flag, and the first _check to run clears it, so toggles
    /// before that task runs collapse into one report.
    /// </summary>
    private bool _m_bNeedCheck;

    #region wnd logic
    void Start()
    {
        ALUGUICommon.combineBtnClick(matchBtn, this._onClickBtn);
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
        // In Unity a destroyed component compares equal to null, so a task that outlives the
        // button exits here.
        if (!this._m_bNeedCheck || null == this || null == this.gameObject)
        {
            return;
        }

        this._m_bNeedCheck = false;

        // The state is taken when the task runs. For example, disabling before the task runs means
        // the manager receives only OnBtnInactivated.
        if (this.gameObject.activeInHierarchy)
        {
            WCGSingleton<WCGQualifyingMatchBtnMgr>.instance.OnBtnActivated(this);
        }
        else
        {
            WCGSingleton<WCGQualifyingMatchBtnMgr>.instance.OnBtnInactivated(this);
        }
    }
    #endregion

    #region local event handler
    protected void _onClickBtn(GameObject _go)
    {
        WCGSingleton<WCGQualifyingMatchBtnMgr>.instance.OnBtnClick(this.matchType, this.isDirectEnterMatch);
    }

    public void setOpenDuration(int _duration, Func<EWCGMatchingType, int, string> _makeOpenTxt)
    {
        // The cache starts at 0, so an initial 0 writes nothing. It is updated before the
        // formatter null check, so a null formatter also suppresses later calls with the same
        // value.
        if (_duration == this._m_iCurOpenDuration)
        {
            return;
        }

        this._m_iCurOpenDuration = _duration;
        if (null != _makeOpenTxt)
        {
            ALUGUICommon.setLabelTxt(this.openingTimerText, _makeOpenTxt(this.matchType, _duration));
        }
    }

    public void setCloseDuration(int _duration, Func<EWCGMatchingType, int, string> _makeOpenTxt)
    {
        // This follows the same rules as setOpenDuration but writes to closingTimerText.
        if (_duration == this._m_iCurCloseDuration)
        {
            return;
        }

        this._m_iCurCloseDuration = _duration;
        if (null != _makeOpenTxt)
        {
            ALUGUICommon.setLabelTxt(this.closingTimerText, _makeOpenTxt(this.matchType, _duration));
        }
    }
    #endregion
}
