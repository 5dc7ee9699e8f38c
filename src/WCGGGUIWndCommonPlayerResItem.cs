/*
 * Player resource item that shows one currency's icon and amount, and forwards clicks on its add
 * button together with the currency type. The currency comes either from a constructor, where NONE
 * is the default, or from the two-argument setItem. The one-argument setItem reuses whatever type
 * is already stored.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndCommonPlayerResItem : _ATWCGGGUIWndCommonResItem<WCGGGUIMonoCommonBattleResItem>
{
    private EWCGCurrency _m_eResType;
    private System.Action<EWCGCurrency> _m_dClickAddBtnDelegate;

    public WCGGGUIWndCommonPlayerResItem(WCGGGUIMonoCommonBattleResItem _monoResItem) : base(_monoResItem)
    {
        _m_eResType = EWCGCurrency.NONE;
    }
    public WCGGGUIWndCommonPlayerResItem(WCGGGUIMonoResData _monoData) : base(_monoData.monoResItem)
    {
        _m_eResType = _monoData.resType;
    }

    public WCGGGUIWndCommonPlayerResItem(WCGGGUIMonoCommonBattleResItem _monoResItem, EWCGCurrency _currencyType) : base(_monoResItem)
    {
        _m_eResType = _currencyType;
    }

    public EWCGCurrency resType
    {
        get { return _m_eResType; }
    }

    protected override void _onShowWnd()
    {
    }

    public void setItem(EWCGCurrency _currencyType, long _value)
    {
        _m_eResType = _currencyType;
        
        var _tmpRef =
            WCGSingleton<WCGRefCoreMgr>.instance.getUniformRef(
                EWCGItemType.CURRENCY, _m_eResType);
        // If no uniform record exists for the currency, the previous icon stays and only the
        // number changes.
        if (_tmpRef != null)
        {
            setResItemIcon(_tmpRef.icon);
        }
        
        setResItemNum(_value);
    }
    public void setItem(long _value,System.Action<EWCGCurrency> _addBtnDelegate = null)
    {
        
        var _tmpRef =
            WCGSingleton<WCGRefCoreMgr>.instance.getUniformRef(
                EWCGItemType.CURRENCY, _m_eResType);
        if (_tmpRef != null)
        {
            setResItemIcon(_tmpRef.icon);
        }
        
        setResItemNum(_value);
        
        // The internal handler is re-registered on every call. The caller's delegate replaces the
        // stored one only when it is non-null, so passing null keeps an earlier delegate.
        setClickAddBtnDelegate(_onClickAddBtn);
        if (null != _addBtnDelegate)
        {
            _m_dClickAddBtnDelegate = _addBtnDelegate;
        }
    }
    
    
    private  void _onClickAddBtn()
    {
        // The currency is read at click time, so a later setItem with a new type changes what the
        // listener receives.
        if(null != _m_dClickAddBtnDelegate)
            _m_dClickAddBtnDelegate(_m_eResType);
    }
    
}
