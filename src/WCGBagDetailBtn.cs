/*
 * Wraps the sell and use buttons of a bag item's detail view. The constructor binds each button's
 * click to a private handler, and that handler calls whatever Action is assigned to sellItemEvent
 * or useItemEvent at click time, so callers can swap handlers without rebinding the buttons. init
 * shows or hides each button from the item's reference data, and discard drops both callbacks.
 */
using UnityEngine;

public class WCGBagDetailBtn
{
    private System.Action _m_dSellItemEvent;
    private System.Action _m_dUseItemEvent;

    private GameObject _m_gSellBtn;
    private GameObject _m_gUseBtn;

    public WCGBagDetailBtn(GameObject _SellBtn, GameObject _UseBtn)
    {
        _m_gSellBtn = _SellBtn;
        _m_gUseBtn = _UseBtn;
        GarvaFen.ALUGUICommon.combineBtnClick(_SellBtn, _onSellBtnClicked);
        GarvaFen.ALUGUICommon.combineBtnClick(_UseBtn, _onUseBtnClicked);
    }

    public System.Action sellItemEvent
    {
        get { return _m_dSellItemEvent; }
        set { _m_dSellItemEvent = value; }
    }

    public System.Action useItemEvent
    {
        get { return _m_dUseItemEvent; }
        set { _m_dUseItemEvent = value; }
    }

    public void init(WCGBagItem _item)
    {
        GarvaFen.ALUGUICommon.setGameObjEnable(_m_gSellBtn, _item.itemRefObj.canSell);
        GarvaFen.ALUGUICommon.setGameObjEnable(_m_gUseBtn, _item.itemRefObj.canUse);
    }

    private void _onSellBtnClicked(GameObject _btn)
    {
        // A click with no handler assigned, such as after discard, does nothing.
        if (null != _m_dSellItemEvent)
        {
            _m_dSellItemEvent();
        }
    }

    private void _onUseBtnClicked(GameObject _btn)
    {
        if (null != _m_dUseItemEvent)
        {
            _m_dUseItemEvent();
        }
    }

    public void discard()
    {
        _m_dSellItemEvent = null;
        _m_dUseItemEvent = null;
    }
}
