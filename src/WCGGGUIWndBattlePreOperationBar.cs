/*
 * Holds the pre-operation bar window as one shared instance on the normal UI layer, loaded from
 * the mono's asset path through the game resource core. When the mono finishes init, the bar
 * builds the grid wrapper from the mono's grid and from then on forwards show, reset and discard
 * to it. Refresh and the fullness check both go through the grid. With no grid, refresh does
 * nothing and the fullness check reports not full.
 */
using UnityEngine;

/*
 * 结构和MVC思想，View负责显示，从Model获取数据，但不控制</br>
 * Controoler负责响应操作,更新Model(数据)</br>
 * Model负责数据存储及计算
 */

/// <summary>
/// 预操作条
/// </summary>
public class WCGGGUIWndBattlePreOperationBar : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoBattlePreOperationBar>
{
    #region members
    /// <summary>
    /// Created at type load; the instance getter recreates it only if this field has been set to
    /// null.
    /// </summary>
    private static WCGGGUIWndBattlePreOperationBar _g_instance = new WCGGGUIWndBattlePreOperationBar();

    /// <summary>
    /// 预操作列表UI
    /// </summary>
    private WCGGGUIWndBattlePreOperationGrid _m_wPreOperationGrid;
    #endregion

    /// <summary>
    /// 构造
    /// </summary>
    protected WCGGGUIWndBattlePreOperationBar() : base(GarvaFen.EALUIWndLayer.NORMAL) { }

    public static WCGGGUIWndBattlePreOperationBar instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattlePreOperationBar();
            }

            return _g_instance;
        }
    }

    public WCGGGUIWndBattlePreOperationGrid PreOperationGrid
    {
        get
        {
            return _m_wPreOperationGrid;
        }
    }

    #region implement virtual methods of WCGGGUIWndBattlePreOperationBar
    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoBattlePreOperationBar.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoBattlePreOperationBar.objName;
        }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    /// <summary>
    /// Only show is forwarded; hiding the bar leaves the grid's own state untouched.
    /// </summary>
    protected override void _onShowWnd()
    {
        // 预操作显示Item不能持久存储，所以不做单例出来
        if (_m_wPreOperationGrid != null)
        {
            _m_wPreOperationGrid.showWnd();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        // 预操作显示Item不能持久存储，所以不做单例出来
        if (_m_wPreOperationGrid != null)
        {
            _m_wPreOperationGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        // 预操作显示Item不能持久存储，所以不做单例出来
        if (_m_wPreOperationGrid != null)
        {
            _m_wPreOperationGrid.discard();
        }

        // Dropped after discard, so RefreWnd, OperationIsFull and PreOperationGrid see no grid
        // until init runs again.
        _m_wPreOperationGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // 预操作显示Item不能持久存储，所以不做单例出来
        if (null != wnd.preOperationGrid)
        {
            _m_wPreOperationGrid = new WCGGGUIWndBattlePreOperationGrid(wnd.preOperationGrid);
        }
    }
    #endregion

    #region Outer Methods
    public void RefreWnd()
    {
        // Skipped while the bar is hidden, so item progress and bar deselection only update while
        // it is visible.
        if (_m_wPreOperationGrid != null && isShow)
        {
            _m_wPreOperationGrid.RefreshWnd();
        }
    }

    public WCGGGUIWndBattlePreOperationGrid GetPreOperationGrid()
    {
        return _m_wPreOperationGrid;
    }
    #endregion

    #region 满足了返回true
    /// <summary>
    /// 判断预释放操作条是否已满
    /// 不满返回false
    /// </summary>
    /// <returns></returns>
    public bool OperationIsFull()
    {
        if (_m_wPreOperationGrid != null)
        {
            return _m_wPreOperationGrid.preOperationListIsFull();
        }

        // With no grid the bar reports not full.
        return false;
    }
    #endregion
}
