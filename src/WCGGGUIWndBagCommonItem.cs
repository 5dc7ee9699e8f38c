/*
 * Shows one bag item inside a shared item widget. The widget is created only when the mono has an
 * item slot, and show, reset and discard are passed on to it.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBagCommonItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBagCommonItem>
{
    private ItemData _m_iItemData;
    private WCGGGUIWndCommonItem _m_wCommonItem;

    public WCGGGUIWndBagCommonItem(WCGGGUIMonoBagCommonItem _wnd) : base(_wnd)
    {
    }

    protected override void _onDiscard()
    {
        if (_m_wCommonItem != null)
        {
            _m_wCommonItem.discard();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        _m_wCommonItem.resetWnd();
    }

    protected override void _onShowWnd()
    {
        if (_m_wCommonItem != null)
        {
            _m_wCommonItem.showWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        if (wnd.item != null)
        {
            _m_wCommonItem = new WCGGGUIWndCommonItem(wnd.item);
        }
    }

    /// <summary>
    /// Does nothing if the widget was never created. One ItemData is reused across calls and
    /// refilled with the item's uniformRefObj, 0 and its count. It is then passed to setItem with
    /// false, unlike the grid cell.
    /// </summary>
    public void init(WCGBagItem _item)
    {
        if (_m_wCommonItem == null)
        {
            return;
        }
        if (_m_iItemData == null)
        {
            _m_iItemData = new ItemData();
        }
        _m_iItemData.setData(_item.uniformRefObj, 0, _item.count);
        _m_wCommonItem.setItem(_m_iItemData, false);
    }
}
