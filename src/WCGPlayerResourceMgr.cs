/*
 * Holds the player's currency counts in a list indexed by the EWCGCurrency value cast to int, one
 * slot per enum value. Server currency messages go through setValue, which stores the new count
 * and raises onResourceCountChg with the old and new values. isResourceEnough checks a cost and
 * can pop a not-enough message. The class also converts a goods price entry into a shop price info
 * through the uniform reference table. priceInfo just pairs such a price info with a quantity.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using GarvaFen;
using ZALSALIO;
using Common;

public class priceInfo
{
    public priceInfo(WCGShopGoodsPriceInfo _priceInfo, int _num)
    {
        priceInfoObj = _priceInfo;
        num = _num;
    }

    public WCGShopGoodsPriceInfo priceInfoObj;
    public int num;
}

//=========================================================
/**
@brief 玩家资源管理
*/
public class WCGPlayerResourceMgr : WCGSingleton<WCGPlayerResourceMgr>
{
    /// <summary>
    /// The slot count equals the number of enum values, so indexing by (int)_type requires the
    /// values to run from 0 to count - 1.
    /// </summary>
    public static readonly int g_ResourceTypeCount = Enum.GetValues(typeof(EWCGCurrency)).Length;              //资源类别总数

    //------资源数量------
    //EWCGCurrency

    public WCGPlayerResourceMgr()
    {
        for (int i = 0; i < g_ResourceTypeCount; i++)
        {
            _m_lResourceCountList[i] = 0;
        }
    }

    public void setData(List<ZALSALIO_Currency> _currencys)
    {
        // Each currency goes through setValue, so the listener fires once per entry; a null list
        // throws.
        for (int i = 0; i < _currencys.Count; i++)
        {
            setValue(_currencys[i]);
        }
    }
    public void setValue(ZALSALIO_Currency _currency)
    {
        setValue((EWCGCurrency)_currency.getType(), _currency.getValue());
    }
    public long getValue(EWCGCurrency _type)
	{
        return _m_lResourceCountList[(int)_type];
	}
    public void setValue(EWCGCurrency _type, long _value)
    {
        // Example: GEM at 50 set to 80 calls the listener with (GEM, 50, 80); it fires even when
        // the value is unchanged.
        long _upData = _m_lResourceCountList[(int)_type];
        _m_lResourceCountList[(int)_type] = _value;

        if (null != onResourceCountChg)
        {
            onResourceCountChg(_type, _upData, _value);
        }
    }

    /// <summary>
    /// 判断资源是否足够
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_costNum"></param>
    /// <param name="_pop">是否弹窗</param>
    /// <returns></returns>
    public bool isResourceEnough(EWCGCurrency _type, long _costNum, bool _pop = true)
    {
        // Example: holding 100 with a cost of 100 returns true; a cost of 101 returns false and,
        // if _pop is set, sends the not-enough message carrying the currency type.
        if (getValue(_type) >= _costNum)
        {
            return true;
        }

        //弹出Error提示
        if (_pop)
        {
            WinMsg.SendMsg(WinMsgType.POP_UP_ITEM_NOT_ENOUGH, _type, 0);
        }

        return false;
    } 
    public WCGShopGoodsPriceInfo transfromUnifromInfo(WCGGoodsPriceInfoObj _priceInfo)
    {
        if (null == _priceInfo) { return null; }
        // The price entry's uniform_item_id is looked up; a missing entry or a missing reference
        // returns null.
        WCGSOUniformRefObj _uniform = WCGSingleton<WCGRefCoreMgr>.instance.uniformMap.getRef(_priceInfo.uniform_item_id);
        if (null == _uniform) { return null; }

        WCGShopGoodsPriceInfo _info = new WCGShopGoodsPriceInfo();
        _info.uniformId = _uniform.uniform_id;
        _info.subId = _uniform.sub_id;
        _info.type = _uniform.type;
        _info.resIcon = _uniform.icon;
        // Identity and icon come from the uniform reference, while the quantity comes from the
        // price entry.
        _info.num = _priceInfo.num;

        return _info;
    }

    public void resetResourceInfo()
    {
        // Counts are zeroed directly, so onResourceCountChg is not raised on reset.
        for (int i=0;i<g_ResourceTypeCount;i++)
        {
            _m_lResourceCountList[i] = 0;
        }
    }

    public Action<EWCGCurrency, long, long> onResourceCountChg;                            //玩家资源变化
    /// <summary>
    /// The static slot count is set before any instance exists, so this list starts at full length
    /// with every count 0.
    /// </summary>
    private List<long> _m_lResourceCountList = new List<long>(new long[g_ResourceTypeCount]);                    //游戏资源数量列表
}
