/*
 * Count picker for a quantity from 1 to the item's count. init starts at 1 of the total. The
 * decrease and increase buttons step by one within those bounds, and min and max jump to the ends.
 * Each change rewrites the "n/total" label and notifies the registered handlers with the new
 * count. Clicks that leave the count unchanged notify no one.
 */
using System;
using GarvaFen;

public class WCGGGUIWndBagPopCounter : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBagPopCounter>
{
    private Action<long> _m_dCountChangedEvent;

    private long _m_iSellCount;
    private long _m_iTotalCount;


    public WCGGGUIWndBagPopCounter(WCGGGUIMonoBagPopCounter _wnd) : base(_wnd)
    {
    }

    protected override void _onDiscard()
    {
        _m_dCountChangedEvent = null;
        _m_iSellCount = 0;
        _m_iTotalCount = 0;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        ALUGUICommon.combineBtnClick(wnd.decreaseBtn, _onDecreaseBtnClick);
        ALUGUICommon.combineBtnClick(wnd.increaseBtn, _onIncreaseBtnClick);
        ALUGUICommon.combineBtnClick(wnd.minBtn, _onMinBtnClick);
        ALUGUICommon.combineBtnClick(wnd.maxBtn, _onMaxBtnClick);
    }

    /// <summary>
    /// The count always starts at 1, so a stack of 5 shows "1/5". init does not notify handlers, so
    /// owners must treat 1 as the starting value.
    /// </summary>
    public void init(WCGBagItem _item)
    {
        _m_iSellCount = 1;
        _m_iTotalCount = _item.count;
        ALUGUICommon.setLabelTxt(wnd.countInfo, _m_iSellCount + "/" + _m_iTotalCount);
    }

    private void _onDecreaseBtnClick(UnityEngine.GameObject _btn)
    {
        if (_m_iSellCount <= 1)
        {
            return;
        }
        _m_iSellCount--;
        _onSellCountChanged(_m_iSellCount);
    }

    /// <summary>
    /// For example, with a total of 5 and the count at 5, increase is ignored.
    /// </summary>
    private void _onIncreaseBtnClick(UnityEngine.GameObject _btn)
    {
        if (_m_iSellCount >= _m_iTotalCount)
        {
            return;
        }
        _m_iSellCount++;
        _onSellCountChanged(_m_iSellCount);
    }

    private void _onMaxBtnClick(UnityEngine.GameObject _btn)
    {
        if (_m_iSellCount == _m_iTotalCount)
        {
            return;
        }
        _m_iSellCount = _m_iTotalCount;
        _onSellCountChanged(_m_iSellCount);
    }

    private void _onMinBtnClick(UnityEngine.GameObject _btn)
    {
        if (_m_iSellCount == 1)
        {
            return;
        }
        _m_iSellCount = 1;
        _onSellCountChanged(_m_iSellCount);
    }

    /// <summary>
    /// Both branches end with the same delegate that += alone would give. Handlers fire in
    /// registration order.
    /// </summary>
    public void regCounterChangedEvent(Action<long> _event)
    {
        if (_event == null)
        {
            return;
        }

        if (_m_dCountChangedEvent == null)
        {
            _m_dCountChangedEvent = _event;
        }
        else
        {
            _m_dCountChangedEvent += _event;
        }
    }

    /// <summary>
    /// The label is written straight to wnd.countInfo.text here, while init goes through
    /// setLabelTxt.
    /// </summary>
    private void _onSellCountChanged(long _newCount)
    {
        wnd.countInfo.text = _newCount + "/" + _m_iTotalCount;

        if (_m_dCountChangedEvent != null)
        {
            _m_dCountChangedEvent(_newCount);
        }
    }
}
