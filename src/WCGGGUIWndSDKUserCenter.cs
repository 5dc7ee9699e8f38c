/*
 * A singleton window on the addition layer that lists the SDK user-center entries and closes
 * through the UI queue's Esc rollback. _onWndInitDone wraps the mono's grid in a grid window and
 * hooks the back button. Each show forwards show to that grid and then rebuilds its rows from the
 * SDK data manager, so the list reflects the data current at show time. Reset and discard are
 * forwarded to the grid, and discard also drops the reference.
 */
using GarvaFen;

//------------------------------------------------------------------------
// 文件作用：
//      SDK玩家中心主控
//------------------------------------------------------------------------
public class WCGGGUIWndSDKUserCenter :
    _AWCGGGUIBasicWnd<WCGGGUIMonoSDKUserCenter>
{
    #region 静态实例对象

    private static WCGGGUIWndSDKUserCenter _g_instance = new WCGGGUIWndSDKUserCenter();

    public static WCGGGUIWndSDKUserCenter instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndSDKUserCenter();
            }
            return _g_instance;
        }
    }

    #endregion

    #region 构造与析构

    public WCGGGUIWndSDKUserCenter()
        : base(EALUIWndLayer.ADDITION)
    {

    }
    #endregion

    #region 成员变量

    private WCGGGUIWndSDKUserCenterGrid _m_wSDKUserCenterGrid;

    #endregion

    #region 公共属性

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoSDKUserCenter.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoSDKUserCenter.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    #endregion

    #region 公开方法

    #endregion

    #region 私有方法

    protected override void _onDiscard()
    {
        if (null != _m_wSDKUserCenterGrid)
        {
            _m_wSDKUserCenterGrid.discard();
        }
        // Dropped after discard so the next init builds a new grid wrapper.
        _m_wSDKUserCenterGrid = null;
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (_m_wSDKUserCenterGrid != null)
        {
            _m_wSDKUserCenterGrid.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (null != _m_wSDKUserCenterGrid)
        {
            _m_wSDKUserCenterGrid.showWnd();
        }

        // Runs on every show, so the rows are rebuilt each time the window opens; it relies on
        // init having created the grid.
        _m_wSDKUserCenterGrid.refreshGrid();
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        _m_wSDKUserCenterGrid = new WCGGGUIWndSDKUserCenterGrid(wnd.userCenterGrid);

        ALUGUICommon.combineBtnClick(wnd.btnBack, _onClickBackBtn);
    }
    #endregion

    #region 事件响应

    private void _onClickBackBtn(UnityEngine.GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    #endregion
}
