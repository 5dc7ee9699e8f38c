/*
 * Shows the items gained from a box in two grids, one after the other. refreshWnd puts the first
 * firstRowMaxCount items of the server list in the first grid and the rest in the second. It pairs
 * each item with a matching transform entry when one exists. The second grid starts only from the
 * first grid's done callback. The close button and title are turned off on show and turned back on
 * only when the second grid finishes. Callbacks registered with regDelegateOnWndHide run on the
 * next hide and are then dropped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using ZALSALIO;
using ZALSALIO.p003_NormalOp;

/**
 * @brief 宝箱物品窗口
 */
public class WCGGGUIWndGetBoxReward : _ATALBasicUISubWnd<WCGGGUIMonoGetBoxReward>
{
    //  构 造 & 解 构 => start ---------------
    public WCGGGUIWndGetBoxReward(WCGGGUIMonoGetBoxReward _wnd) : base(_wnd) { }

    //  implement ---------------
    protected override void _onShowWnd()
    {
        if (null != _m_wFristRewardGrid) { _m_wFristRewardGrid.showWnd(); }
        if (null != _m_wSecondRewardGrid) { _m_wSecondRewardGrid.showWnd(); }

        // The close button and title stay off until both grids have finished showing.
        setCloseButtonEnable(false);
    }

    protected override void _onHideWnd()
    {
        if (null != _m_wFristRewardGrid) { _m_wFristRewardGrid.hideWnd(); }
        if (null != _m_wSecondRewardGrid) { _m_wSecondRewardGrid.hideWnd(); }

        if (null != _m_dOnWndHide)
        {
            _m_dOnWndHide();
            // Cleared after it runs, so each registered callback fires on one hide only.
            _m_dOnWndHide = null;
        }
    }

    protected override void _onReset()
    {
        if (null != _m_wFristRewardGrid) { _m_wFristRewardGrid.resetWnd(); }
        if (null != _m_wSecondRewardGrid) { _m_wSecondRewardGrid.resetWnd(); }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wFristRewardGrid) { _m_wFristRewardGrid.discard(); }
        _m_wFristRewardGrid = null;

        if (null != _m_wSecondRewardGrid) { _m_wSecondRewardGrid.discard(); }
        _m_wSecondRewardGrid = null;
    }

    //  构 造 & 解 构 => start ---------------

    /**
     * @brief 窗口初始化完成
     */
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        //  执 行 ---
        if (null != wnd.monoFirstRewardGrid)
        {
            _m_wFristRewardGrid = new WCGGGUIWndBoxRewardItemGrid(wnd.monoFirstRewardGrid);
        }

        if (null != wnd.monoSecondRewardGrid)
        {
            _m_wSecondRewardGrid = new WCGGGUIWndBoxRewardItemGrid(wnd.monoSecondRewardGrid);
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);

        // Uses the prefab's first-grid limit when it is positive; otherwise it uses 5.
        firstRowMaxCount = wnd.firstGridShowMaxCount > 0 ? wnd.firstGridShowMaxCount : 5;
    }

    //  获得的物品Grid，最好只有一个 ---
    private WCGGGUIWndBoxRewardItemGrid _m_wFristRewardGrid;

    //  显示获得物品的提示grid ---
    private WCGGGUIWndBoxRewardItemGrid _m_wSecondRewardGrid;

    private Action _m_dOnWndHide = null;

    /// <summary>
    /// A null action is ignored. Several actions are combined and run in the order they were
    /// registered.
    /// </summary>
    public void regDelegateOnWndHide(Action _action)
    {
        if (_action == null)
        {
            return;
        }

        if (_m_dOnWndHide == null)
        {
            _m_dOnWndHide = _action;
        }
        else
        {
            _m_dOnWndHide += _action;
        }
    }

    private int firstRowMaxCount = 5;

    public void refreshWnd(ZALSALIO_003_053_OnGainBoxItemList _msg, EWCGGameEvent _sourceType)
    {
        List<Common.ZALSALIO_UniformItem> itemList = _msg.getItemList();
        List<Common.ZALSALIO_UniformItemTranform> transformList = _msg.getTransformList();

        Common.ZALSALIO_UniformItem tmpData = null;
        Common.ZALSALIO_UniformItemTranform tmpTransformData = null;

        WCGItemShowInfo showInfo = null;
        List<WCGItemShowInfo> firstShowList = new List<WCGItemShowInfo>();
        List<WCGItemShowInfo> secondShowList = new List<WCGItemShowInfo>();
        for (int i = 0; i < itemList.Count; ++i)
        {
            tmpData = itemList[i];
            // The transform entry is matched by from-id against the item's uniform id, and Find
            // returns the first match.
            tmpTransformData = transformList.Find(data => data.getFromId() == tmpData.getUniformId());
            if (null != tmpTransformData)
            {
                showInfo = new WCGItemShowInfo(tmpData, tmpTransformData.getToId(), tmpTransformData.getToNum());
            }
            else
            {
                showInfo = new WCGItemShowInfo(tmpData);
            }

            // With a limit of 5 and 7 items, indices 0 to 4 go to the first grid and 5 to 6 go to
            // the second.
            if (i < firstRowMaxCount)
            {
                firstShowList.Add(showInfo);
                continue;
            }

            secondShowList.Add(showInfo);
        }

        refreshWnd(firstShowList, secondShowList, _sourceType);
    }

    public void refreshWnd(List<WCGItemShowInfo> _firstList, List<WCGItemShowInfo> _secondList, EWCGGameEvent _sourceType)
    {
        // The title is set straight away, even though it stays hidden until the close button is
        // turned on.
        _showGetItemTitle(_sourceType);

        _showRewardGrid(_m_wFristRewardGrid, _firstList, () =>
        {
            _showSecondList(_secondList);
        });
    }

    private void _showRewardGrid(WCGGGUIWndBoxRewardItemGrid _gridWnd,
                                List<WCGItemShowInfo> _itemList,
                                Action _onShowDone)
    {
        // With a null grid or list, the done callback is not called, so nothing later in the chain
        // runs.
        if (null == _gridWnd || null == _itemList)
        {
            return;
        }

        // An empty list completes at once. For example, 3 items with a limit of 5 leave the second
        // list empty, so the close button turns on as soon as the first grid finishes.
        if (0 == _itemList.Count)
        {
            if (null != _onShowDone) { _onShowDone(); }
        }
        else
        {
            // Converted to an array so it uses the WCGItemShowInfo overload of showItemList.
            _gridWnd.showItemList(_onShowDone, _itemList.ToArray());
        }
    }

    private void _showSecondList(List<WCGItemShowInfo> _secondList)
    {
        _showRewardGrid(_m_wSecondRewardGrid, _secondList, () =>
        {
            setCloseButtonEnable(true);
        });
    }

    //  => title ---
    private void _showGetItemTitle(EWCGGameEvent _sourceType)
    {
        // A BUY_GOODS source gets its own title key; every other event uses the generic reward
        // title.
        if (_sourceType == EWCGGameEvent.BUY_GOODS)
        {
            ALUGUICommon.setLabelTxt(wnd.txtTitle, WCGSingleton<WCGTextTranslate>.instance.getLanguage("$*buy_goods_success"));
            return;
        }
        ALUGUICommon.setLabelTxt(wnd.txtTitle, WCGSingleton<WCGTextTranslate>.instance.getLanguage("$*get_reward"));
    }

    private void _onClickCloseBtn(GameObject _go)
    {
        hideWnd();
    }

    public void setCloseButtonEnable(bool _enbale)
    {
        // The close button and the title are turned on and off together.
        ALUGUICommon.setButtonEnable(wnd.btnClose, _enbale);
        ALUGUICommon.setGameObjEnable(wnd.txtTitle, _enbale);
    }
}
