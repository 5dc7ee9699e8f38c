/*
 * Runs the push-notification settings page as a lazily created singleton. When its view is ready,
 * it wraps each push switch view that is present and subscribes one handler to each wrapper.
 * Showing the page calls _refreshWnd, and discard disposes every wrapper that was created.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndSettingsPush : _AWCGGGUIBasicWnd<WCGGGUIMonoSettingsPush>
{
    private static WCGGGUIWndSettingsPush _m_gInstance;

    /// <summary>
    /// A switch field stays null when its view slot is missing, so every use of these fields is
    /// null-checked.
    /// </summary>
    private WCGGGUIWndCommonDoubleSwitch _m_wMasterPush;
    private WCGGGUIWndCommonDoubleSwitch _m_wShopUpdatePush;
    private WCGGGUIWndCommonDoubleSwitch _m_wMatchSucPush;
    private WCGGGUIWndCommonDoubleSwitch _m_wFriendMsgPush;
    private WCGGGUIWndCommonDoubleSwitch _m_wFriendInvitationPush;


    public WCGGGUIWndSettingsPush(EALUIWndLayer _layer) : base(_layer)
    {
    }

    public static WCGGGUIWndSettingsPush instance
    {
        get
        {
            if (_m_gInstance == null)
            {
                // The first read of instance builds the page on the normal layer, and later reads
                // return that same object.
                _m_gInstance = new WCGGGUIWndSettingsPush(EALUIWndLayer.NORMAL);
            }
            return _m_gInstance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoSettingsPush.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoSettingsPush.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// Discard disposes each wrapper that exists but leaves the fields set.
    /// </summary>
    protected override void _onDiscard()
    {
        if(_m_wMasterPush != null)
        {
            _m_wMasterPush.discard();
        }
        if(_m_wShopUpdatePush != null)
        {
            _m_wShopUpdatePush.discard();
        }
        if(_m_wMatchSucPush != null)
        {
            _m_wMatchSucPush.discard();
        }
        if(_m_wFriendMsgPush != null)
        {
            _m_wFriendMsgPush.discard();
        }
        if(_m_wFriendInvitationPush != null)
        {
            _m_wFriendInvitationPush.discard();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
        _refreshWnd();
    }

    protected override void _onWndInitDone()
    {
        if (wnd.masterPush != null)
        {
            _m_wMasterPush = new WCGGGUIWndCommonDoubleSwitch(wnd.masterPush);
            // The handler is added with += to the new wrapper's click event, which passes a bool
            // for the switch state.
            _m_wMasterPush.clickEvent += _onMasterPushClicked;
        }
        if (wnd.friendInvitationPush != null)
        {
            _m_wFriendInvitationPush = new WCGGGUIWndCommonDoubleSwitch(wnd.friendInvitationPush);
            _m_wFriendInvitationPush.clickEvent += _onFriendInviationPushClicked;
        }
        if (wnd.friendMsgPush != null)
        {
            _m_wFriendMsgPush = new WCGGGUIWndCommonDoubleSwitch(wnd.friendMsgPush);
            _m_wFriendMsgPush.clickEvent += _onFriendMsgPushClicked;
        }
        if (wnd.matchSucPush != null)
        {
            _m_wMatchSucPush = new WCGGGUIWndCommonDoubleSwitch(wnd.matchSucPush);
            _m_wMatchSucPush.clickEvent += _onMatchPushClicked;
        }
        if (wnd.shopUpdatePush != null)
        {
            _m_wShopUpdatePush = new WCGGGUIWndCommonDoubleSwitch(wnd.shopUpdatePush);
            _m_wShopUpdatePush.clickEvent += _onShopPushClicked;
        }
    }

    private void _onMasterPushClicked(bool _isPush)
    {

    }

    private void _onShopPushClicked(bool _isPush)
    {

    }

    private void _onMatchPushClicked(bool _isPush)
    {

    }

    private void _onFriendMsgPushClicked(bool _isPush)
    {

    }

    private void _onFriendInviationPushClicked(bool _isPush)
    {

    }

    private void _refreshWnd()
    {

    }
}
