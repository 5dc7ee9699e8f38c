/*
 * One cell of the bag grid. It shows the item through a common item widget, a count label capped
 * at limitCount and a new-item tag, and it switches between normal and highlight objects for
 * selection. A click reports the cell's itemIdx to the registered handlers, and the grid uses that
 * index to look up its own list.
 */
using System;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBagGridItem : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoBagGridItem>
{
    private WCGGGUIWndCommonItem _m_wItem;
    private ItemData _m_iItemData;
    /// <summary>
    /// This is a multicast delegate. regClickEvent appends to it, so registering the same handler
    /// twice fires it twice.
    /// </summary>
    private Action<int> _m_dClickEvent;

    public WCGGGUIWndBagGridItem(WCGGGUIMonoBagGridItem _wnd) : base(_wnd)
    {
    }

    protected override void _onDiscard()
    {
        _m_dClickEvent = null;
        _m_iItemData = null;
        if (_m_wItem != null)
        {
            _m_wItem.discard();
        }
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

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        if (wnd.item != null)
        {
            _m_wItem = new WCGGGUIWndCommonItem(wnd.item);
        }
        ALUGUICommon.combineBtnClick(wnd.clickBtn, _onItemClick);
    }

    public void refreshItem(WCGBagItem _item)
    {
        if (_item == null)
        {
            return;
        }
        if (_m_iItemData == null)
        {
            _m_iItemData = new ItemData();
        }
        // The count goes in both the second and third arguments, and setItem gets true. The detail
        // icon passes 0 and false instead.
        _m_iItemData.setData(_item.uniformRefObj, _item.count, _item.count);
        _m_wItem.setItem(_m_iItemData, true);
        _showLimitCount(_item.count);
        // The new tag follows isNewItem on every refresh, so it clears once the flag does.
        wnd.tagNew.SetActive(_item.isNewItem);
    }

    private void _onItemClick(GameObject _btn)
    {
        if (_m_dClickEvent != null)
        {
            _m_dClickEvent(itemIdx);
        }
    }

    /// <summary>
    /// Counts up to limitCount are shown in full. For example, with a limit of 99, a count of 99
    /// shows "99".
    /// </summary>
    private void _showLimitCount(long _count)
    {
        if (_count > wnd.limitCount)
        {
            // This branch only sees counts above limitCount, so the ternary always takes the "+"
            // branch; e.g. limit 99 and count 150 shows "99+".
            string countTxt = _count > wnd.limitCount ? (wnd.limitCount.ToString() + "+") : _count.ToString();
            ALUGUICommon.setLabelTxt(wnd.itemCount, countTxt);
        }
        else
        {
            ALUGUICommon.setLabelTxt(wnd.itemCount, _count.ToString());
        }
    }

    public void regClickEvent(Action<int> _event)
    {
        if (_event == null)
        {
            return;
        }
        _m_dClickEvent += _event;
    }

    /// <summary>
    /// Whichever of normal and highlight exists is set to the opposite state of the other.
    /// </summary>
    public void setToggleState(bool _isSelected)
    {
        if (wnd.normal != null)
        {
            ALUGUICommon.setGameObjEnable(wnd.normal, !_isSelected);
        }
        if (wnd.highlight != null)
        {
            ALUGUICommon.setGameObjEnable(wnd.highlight, _isSelected);
        }
    }
}
