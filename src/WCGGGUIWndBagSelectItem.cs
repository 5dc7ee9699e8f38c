/*
 * Shows a window for picking a required number of entries from a grid of goods. showWnd shows the
 * base window, stores the confirm and cancel callbacks, sets the confirm state for zero selected,
 * and fills the grid. ShowBtnConfirm is public so that it can be called again as the selection
 * changes. Confirm passes the grid's selected indices to the stored callback, and close calls the
 * cancel callback. Both then roll back the UI queue.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 物品选择窗口
/// </summary>
public class WCGGGUIWndBagSelectItem : _AWCGGGUIBasicWnd<WCGGGUIMonoBagSelectItem>
{
    #region Singleton
    public WCGGGUIWndBagSelectItem() : base(GarvaFen.EALUIWndLayer.ADDITION) { }
    /// <summary>
    /// The field initialiser creates the instance eagerly. The null check in the getter is only a
    /// fallback.
    /// </summary>
    private static WCGGGUIWndBagSelectItem _g_instance = new WCGGGUIWndBagSelectItem();
    public static WCGGGUIWndBagSelectItem instance
    {
        get
        {
            if (_g_instance == null) { _g_instance = new WCGGGUIWndBagSelectItem(); }
            return _g_instance;
        }
    }
    #endregion


    #region Var Attr

    private WCGGGUIWndBagSelectItemGrid _m_wItemGrid;
    /// <summary>
    /// Receives the grid's selected index list when confirm is clicked.
    /// </summary>
    private Action <List<int>>/*索引号列表*/ _m_acConfirmByIndex;
    private Action _m_acCancel;

    #endregion

    #region Proc Func 	

    /// <summary>
    /// 获得窗口控件资源路径-ab包
    /// </summary>
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoBagSelectItem.assetPath; }
    }

    /// <summary>
    /// 获得窗口控件中的窗口根节点的名称
    /// </summary>
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoBagSelectItem.objName; }
    }

    /// <summary>
    /// 获得资源载入核心类。减少代码冗余
    /// </summary>
    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    /// <summary>
    /// 析构
    /// </summary>
    protected override void _onDiscard()
    {
        if(_m_wItemGrid!=null)
        {
            _m_wItemGrid.discard();
        }
        _m_wItemGrid = null;
    }


    /// <summary>
    /// 重置窗口
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wItemGrid != null)
        {
            _m_wItemGrid.resetWnd();
        }
    }


    /// <summary>
    /// 隐藏窗口
    /// </summary>
    protected override void _onHideWnd()
    {
    }


    /// <summary>
    /// 显示窗口
    /// </summary>
    protected override void _onShowWnd()
    {
    }

    /// <summary>
    /// 初始化完成
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        if (null != wnd.monoGrid)
        {
            _m_wItemGrid = new WCGGGUIWndBagSelectItemGrid(wnd.monoGrid);
        }

        // Binds the buttons once, when the prefab finishes loading.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnConfirm, _onClickConfirm);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
    }
    #endregion

    #region Logic Func

    /// <summary>
    /// The base window is shown before the callbacks are stored and the grid is filled.
    /// </summary>
    public void showWnd(List<WCGGoodsPriceInfoObj> _uniformIdToNumList, int _needSelectNum, Action<List<int>> _acConfirm, Action _acCancel)
    {
        base.showWnd();
        _m_acConfirmByIndex = _acConfirm;
        _m_acCancel = _acCancel;

        // The window starts with nothing selected, so the confirm button is hidden unless the
        // required number is 0 or less.
        ShowBtnConfirm(0, _needSelectNum);

        if (_m_wItemGrid != null)
        {
            _m_wItemGrid.refreshWindow(_uniformIdToNumList, _needSelectNum);
        }
    }


    /// <summary>
    /// Example: 1 selected of 3 hides the confirm button, shows the tip and displays "1/3". With 3
    /// selected the button shows and the progress text is emptied.
    /// </summary>
    public void ShowBtnConfirm(int _selectedNum, int _needSelectNum)
    {
        if (_selectedNum >= _needSelectNum)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnConfirm, true);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goSelectTip, false);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtProcess, String.Empty);
        }
        else
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnConfirm, false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goSelectTip, true);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtProcess, _selectedNum + "/" + _needSelectNum);
        }
    }

    private void _onClickConfirm(GameObject _go)
    {
        // If there is no callback or no grid, the callback is skipped, but the window still rolls
        // back.
        if (null != _m_acConfirmByIndex && _m_wItemGrid != null)
            _m_acConfirmByIndex(_m_wItemGrid.SelectedIndexList);

        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    private void _onClickClose(GameObject _go)
    {
        // The cancel callback is optional.
        if (null != _m_acCancel)
            _m_acCancel();

        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    #endregion
}
