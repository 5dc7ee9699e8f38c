/*
 * Represents one selectable cell in the item selection grid. It shows goods through the common
 * item widget, keeps its position index, and on a button click reports that index to the shared
 * grid instance through chgIndex. setSelected toggles the cell's selected marker. The index is -1
 * after init-done until the owner assigns Index.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndBagSelectItemGridItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBagSelectItemGridItem>
{
    private WCGGGUIWndCommonItem _m_wItem;
    private int _m_iIndex;
    public WCGGGUIWndBagSelectItemGridItem(WCGGGUIMonoBagSelectItemGridItem _wnd) : base(_wnd)
    {
    }

    public int Index
    {
        get { return _m_iIndex; }
        set { _m_iIndex = value; }
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wItem != null)
        {
            _m_wItem.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wItem != null)
        {
            _m_wItem.discard();
        }
        _m_wItem = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.monoItem)
        {
            _m_wItem = new WCGGGUIWndCommonItem(wnd.monoItem);
        }

        // -1 marks a cell that has not been given a position yet.
        _m_iIndex = -1;

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }

    private void _onClickSelectButton(GameObject _go)
    {
        // The grid is reached through its static instance rather than a reference stored in this
        // cell.
        WCGGGUIWndBagSelectItemGrid.instance.chgIndex(_m_iIndex);
    }

    public void setSelected(bool _isSelect)
    {       
        if (null == wnd)
        {
            return;
        }

        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goSelected, _isSelect);
    }

    public void setItem(WCGGoodsPriceInfoObj _info)
    {
        if(_m_wItem != null)
        {
            // Wraps the currency id and amount in a new ItemData for the common item widget. The
            // call is skipped when the prefab has no item mono.
            ItemData _itemData = new ItemData(_info.uniform_item_id, _info.num);
            _m_wItem.setItem(_itemData, false);
        }
    }

}
