/*
 * Mail window on the normal layer, holding a mail list and two detail panels: one for reward mail
 * and one for plain mail. _onWndInitDone wires the close, collect-all and quick-delete buttons and
 * builds each sub-window only if its prefab part is present. It shows the list and hides both
 * detail panels. showEmail then sends one mail to the panel that fits it, and reset and discard
 * are passed down to every sub-window that was built.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndEmail : _ATALBasicUIWnd<WCGGGUIMonoEmail>
{
    public WCGGGUIWndEmail()
    : base(EALUIWndLayer.NORMAL)
    {
    }
    public static WCGGGUIWndEmail instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndEmail();
            }
            return _g_instance;
        }
    }

    private static WCGGGUIWndEmail _g_instance = new WCGGGUIWndEmail();

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoEmail.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoEmail.objName; }
    }
    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// Any of the three sub-windows stays null when its prefab part is missing, which is why every
    /// use below checks for null.
    /// </summary>
    private WCGGGUIWndEmailGrid _m_wEmailGrid; //邮件列表
    private WCGGGUIWndRewardEmailDetail _m_wRewardEmailDetailWnd;//奖励邮件详情
    private WCGGGUIWndNormalEmailDetail _m_wNormalEmailDetailWnd;//普通邮件详情

    /// <summary>
    /// No extra work on show or hide beyond what the base window does.
    /// </summary>
    protected override void _onShowWnd() { }
    protected override void _onHideWnd() { }

    protected override void _onReset()
    {
        if (null != _m_wEmailGrid)
        {
            _m_wEmailGrid.resetWnd();
        }
        if (null != _m_wRewardEmailDetailWnd)
        {
            _m_wRewardEmailDetailWnd.resetWnd();
        }
        if (null != _m_wNormalEmailDetailWnd)
        {
            _m_wNormalEmailDetailWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wRewardEmailDetailWnd)
        {
            _m_wRewardEmailDetailWnd.discard();
        }
        if (null != _m_wNormalEmailDetailWnd)
        {
            _m_wNormalEmailDetailWnd.discard();
        }
        if (null != _m_wEmailGrid)
        {
            _m_wEmailGrid.discard();
        }

        _m_wEmailGrid = null;
        _m_wRewardEmailDetailWnd = null;
        _m_wNormalEmailDetailWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onCloseBtnClick);
        ALUGUICommon.combineBtnClick(wnd.quickAccessBtn, _onQuickAccessBtnClick);
        ALUGUICommon.combineBtnClick(wnd.quickDeleteBtn, _onQuickDeleteBtnClick);

        if (null != wnd.emailGridMono)
        {
            _m_wEmailGrid = new WCGGGUIWndEmailGrid(wnd.emailGridMono);
            // The list is shown right away, while both detail panels start hidden until showEmail
            // picks one.
            _m_wEmailGrid.showWnd();
        }

        if (null != wnd.normalEmailDetailMono)
        {
            _m_wNormalEmailDetailWnd = new WCGGGUIWndNormalEmailDetail(wnd.normalEmailDetailMono);
            _m_wNormalEmailDetailWnd.hideWnd();
        }

        if (null != wnd.rewardEmailDetailMono)
        {
            _m_wRewardEmailDetailWnd = new WCGGGUIWndRewardEmailDetail(wnd.rewardEmailDetailMono);
            _m_wRewardEmailDetailWnd.hideWnd();
        }
    }

    void _onQuickAccessBtnClick(GameObject go)
    {
        // Collecting all rewards and quick deletion go straight to the email manager, with no
        // check in this window.
        WCGSingleton<WCGEmailMgr>.instance.getAllReward();
    }

    void _onQuickDeleteBtnClick(GameObject go)
    {
        WCGSingleton<WCGEmailMgr>.instance.quickDelEmail();
    }

    void _onCloseBtnClick(GameObject go)
    {
        hideWnd();
        // Opened through the view queue (the top bar's mail button), its node goes too and the
        // main view comes back; shown over the main window (its own mail button), no node is left.
        WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNodeByType(typeof(WCGGUIWndQueueMainReuseNode));
    }

    /// <summary>
    /// A null mail, or a mail whose panel was never built, shows nothing.
    /// </summary>
    public void showEmail(WCGEmailInfo _emailInfo)
    {
        if (_emailInfo == null)
        {
            return;
        }

        // IsRewardEmail alone picks the panel: a reward mail inits the reward panel, and any other
        // mail inits the normal panel.
        if (_emailInfo.IsRewardEmail)
        {
            if (null == _m_wRewardEmailDetailWnd)
            {
                return;
            }
            _m_wRewardEmailDetailWnd.init(_emailInfo);
        }
        else
        {
            if (null == _m_wNormalEmailDetailWnd)
            {
                return;
            }
            _m_wNormalEmailDetailWnd.init(_emailInfo);
        }
    }
}
