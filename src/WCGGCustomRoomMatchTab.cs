/*
 * Tab item for one custom match type in the custom battle room window: a select click is forwarded
 * to clickSelectDelegate with the tab itself, and an unlock-function helper is attached when the
 * window has an unlock item.
 */
using UnityEngine;
using GarvaFen;
using System;

public class WCGGCustomRoomMatchTab : _ATWCGGGUIWndToggleItem<WCGGGUIMonoCustomBattleRoomTab>
{
    private EWCGCustomMatchType _m_eTabType;

    public Action<WCGGCustomRoomMatchTab> clickSelectDelegate;

    public WCGGCustomRoomMatchTab(WCGGGUIMonoCustomBattleRoomTab _wnd, EWCGCustomMatchType _tabType)
        : base(_wnd)
    {
        _m_eTabType = _tabType;
        clickSelectDelegate = null;
    }

    public EWCGCustomMatchType tabType
    {
        get
        {
            return _m_eTabType;
        }
    }

    protected override void _onClickSelectButton(GameObject _go)
    {
        if (null != clickSelectDelegate)
        {
            clickSelectDelegate(this);
        }
    }

    /// <summary>
    /// Created in _onWndInitDone only if wnd.unlockItem exists; discarded and cleared in
    /// _onDiscard.
    /// </summary>
    private WCGGGUIWndBaseUnlockFunction _m_wBaseUnlockFunctionWns;
    protected override void _onWndInitDone()
    {
        base._onWndInitDone();
        if (wnd != null && wnd.unlockItem != null)
        {
            _m_wBaseUnlockFunctionWns = new WCGGGUIWndBaseUnlockFunction(wnd.unlockItem);
        }
    }

    protected override void _onDiscard()
    {
        base._onDiscard();
        // Dropping the delegate means a discarded tab no longer calls its listener.
        clickSelectDelegate = null;

        if(_m_wBaseUnlockFunctionWns != null)
        {
            _m_wBaseUnlockFunctionWns.discard();
        }
        _m_wBaseUnlockFunctionWns = null;
    }
}
