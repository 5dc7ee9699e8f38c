/*
 * Runs the settings window, a lazily created singleton. When its view is ready, it wraps each tab
 * view except the video one in a tab object and subscribes to that tab's clicks. Showing the
 * window toggles the SDK user button by whether any user-center messages exist and selects the
 * basic tab, and the public showWnd then switches to a requested tab. Selecting a tab records it
 * as current, moves the highlight from the old tab object to the matching one, and tells the
 * settings scene to reset its bar for that type.
 */
using UnityEngine;
using GarvaFen;
using System.Collections.Generic;

public class WCGGGUIWndSettings : _AWCGGGUIBasicWnd<WCGGGUIMonoSettings>
{
    private static WCGGGUIWndSettings _m_gInstance;

    private EWCGSettingsType _m_eCurTab;
    private WCGGGUIWndSettingsTab _m_wCurTab;
    private List<WCGGGUIWndSettingsTab> _m_lTabList = new List<WCGGGUIWndSettingsTab>();
    /// <summary>
    /// Caller-supplied id from the last showWnd(type, id) call, exposed through showSerializeId; it
    /// is stored before base.showWnd, so code reached from that call already sees the new value.
    /// </summary>
    private long _m_lShowSerializeId;

    /// <summary>
    /// contr
    /// </summary>
    /// <param name="_layer"></param>
    public WCGGGUIWndSettings(EALUIWndLayer _layer) : base(_layer)
    {
    }

    public static WCGGGUIWndSettings instance
    {
        get
        {
            if (_m_gInstance == null)
            {
                _m_gInstance = new WCGGGUIWndSettings(EALUIWndLayer.NORMAL);
            }
            return _m_gInstance;
        }
    }

    public long showSerializeId
    {
        get
        {
            return _m_lShowSerializeId;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoSettings.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoSettings.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        _m_eCurTab = EWCGSettingsType.NONE;
        _m_wCurTab = null;
        if(_m_lTabList != null)
        {
            for (var i = 0; i < _m_lTabList.Count; i++)
            {
                _m_lTabList[i].discard();
            }
        }
    }

    protected override void _onHideWnd()
    {
        // Clearing the current type on hide means the next click on any tab, including the one
        // last shown, gets past the equality check in _onTabClicked.
        _m_eCurTab = EWCGSettingsType.NONE;
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
        if (WCGSingleton<WCGSDKDataMgr>.instance.sdkUserCenterMsgList.Count == 0)
        {
            ALUGUICommon.setGameObjDisable(wnd.userSDK);
        }
        else
        {
            ALUGUICommon.setGameObjEnable(wnd.userSDK, true);
        }
        // This calls _selectTab directly rather than _onTabClicked, so the basic tab is applied
        // again even if it was already current.
        _selectTab(EWCGSettingsType.BASIC);
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }
        _initTabObj();
        ALUGUICommon.combineBtnClick(wnd.userSDK, _onUserSDKBtnClick);
    }

    public void showWnd(EWCGSettingsType _tabView, long _showSerializeId)
    {
        _m_lShowSerializeId = _showSerializeId;
        base.showWnd();
        // If base.showWnd has already selected BASIC through _onShowWnd, a request for BASIC is
        // skipped by the equality check and any other type replaces it.
        _onTabClicked(_tabView);
    }

    /// <summary>
    /// inner
    /// </summary>

    private void _initTabObj()
    {
        if (wnd.tabList != null)
        {
            WCGGGUIMonoSettingsTab _iMono = null;
            for (var i = 0; i < wnd.tabList.Count; i++)
            {
                _iMono = wnd.tabList[i];
                if (_iMono == null)
                {
                    continue;
                }
                // Video tab views are hidden and get no tab object, so they can never be
                // highlighted.
                if (_iMono.type == EWCGSettingsType.VIDEO)
                {
                    ALUGUICommon.setGameObjEnable(_iMono, false);
                    continue;
                }
                WCGGGUIWndSettingsTab newTab = new WCGGGUIWndSettingsTab(wnd.tabList[i]);
                _m_lTabList.Add(newTab);
                // Each tab reports its own view's type, which routes back through the equality
                // check below.
                newTab.clickEvent += _onTabClicked;
            }
        }
        ALUGUICommon.combineBtnClick(wnd.returnBtn, _onReturnBtnClicked);
    }

    private void _onTabClicked(EWCGSettingsType _type)
    {
        if(_type == _m_eCurTab)
        {
            return;
        }
        _selectTab(_type);
    }

    private void _onReturnBtnClicked(GameObject _btn)
    {
        // The return button rolls the UI queue back as the Escape key would, rather than hiding
        // this window directly.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    private void _onUserSDKBtnClick(GameObject _btn)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGGUIAddQueueUserSDKNode());
    }

    private void _selectTab(EWCGSettingsType _type)
    {
        _m_eCurTab = _type;
        _resetTab(_type);
        // The bar reset runs even when no tab object matches the type.
        WCGGGUIAddSceneSettings.instance.resetBar(_type);
    }

    private void _resetTab(EWCGSettingsType _type)
    {
        // The previous tab is unhighlighted first; if no tab matches the new type, _m_wCurTab
        // still points at that previous tab but no tab stays highlighted.
        if (_m_wCurTab != null)
        {
            _m_wCurTab.setToggleState(false);
        }
        WCGGGUIWndSettingsTab _iTab = null;
        for (var i = 0; i < _m_lTabList.Count; i++)
        { //遍历查找对应类型的tab并设置状态
            _iTab = _m_lTabList[i];
            if (_iTab == null || _iTab.wnd == null)
            {
                continue;
            }
            // The first tab whose view type matches wins, and any later tab of the same type is
            // never highlighted.
            if (_iTab.wnd.type == _type)
            {
                _m_wCurTab = _iTab;
                _iTab.setToggleState(true);
                break;
            }
        }
    }
}
