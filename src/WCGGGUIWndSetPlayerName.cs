/*
 * Manages the player-name window, one shared instance on the ADDITION layer. It wraps a child
 * name-change sub-window, built at init from the mono's monoChangedName. Show, reset and discard
 * are forwarded to that child when it exists. The close button either rolls back through the UI
 * queue or quits this window's own add-scene, depending on whether the change-name scene is
 * entered.
 */
using GarvaFen;
using Object = UnityEngine.Object;

public class WCGGGUIWndSetPlayerName : _ATALBasicUIWnd<WCGGGUIMonoSetPlayerName>
{
    #region 相应逻辑
    private static WCGGGUIWndSetPlayerName _g_instance = new WCGGGUIWndSetPlayerName();
    /// <summary>
    /// Null until init finds monoChangedName, and set back to null on discard.
    /// </summary>
    private WCGGGUIWndChangePlayerName _m_wChangePlayerName;
    #endregion

    protected WCGGGUIWndSetPlayerName()
        : base(EALUIWndLayer.ADDITION)
    {
        
    }

    public static WCGGGUIWndSetPlayerName instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndSetPlayerName();
            }

            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoSetPlayerName.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoSetPlayerName.objName; }
    }
    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    #region 相应界面事件
    /// <summary>
    /// Hiding does not hide the child; only show, reset and discard reach it.
    /// </summary>
    protected override void _onShowWnd()
    {
        if (null != _m_wChangePlayerName)
        {
            _m_wChangePlayerName.showWnd();            
        }
    }
    protected override void _onHideWnd()
    {
        //do nothing
    }

    protected override void _onReset()
    {
        if (null != _m_wChangePlayerName)
        {
            _m_wChangePlayerName.resetWnd();    
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wChangePlayerName)
        {
            _m_wChangePlayerName.discard();            
        }
        // Cleared after discard so later show or reset calls skip the child until init builds it
        // again.
        _m_wChangePlayerName = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        //绑定Button点击事件
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);

        //初始化相关的子节点界面
        if (null != wnd.monoChangedName)
        {
            // Built only when the mono has the child node, so every use of the field checks for
            // null first.
            _m_wChangePlayerName = new WCGGGUIWndChangePlayerName(wnd.monoChangedName);
        }
    }
    #endregion

    private void _onClickCloseBtn(UnityEngine.GameObject _go)
    {
        // Opened for a rename from the player details, the dialog closes through the UI queue.
        if (WCGGGUIAddSceneChangePlayerName.instance.isEntered)
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
            return;
        }
        // Reached only when the change-name scene is not entered.
        WCGGGUIAddSceneSetPlayerName.instance.quitScene();
    }
}
