/*
 * Shows an item's sell prices across a fixed set of price slots taken from the prefab. Init-done
 * wraps every slot mono in a price item. init copies the item's sell price list into reusable data
 * objects, fills the first slots in order and hides the rest. setPrice later updates the slot that
 * shows a given currency id, which is how the sell popup scales its gain bar.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndBagPriceList : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBagPriceList>
{
    /// <summary>
    /// One wrapper for each slot in the prefab. The number of slots is the upper limit on how many
    /// currencies can be shown.
    /// </summary>
    private List<WCGGGUIWndBagPriceItem> _m_lPriceItemWndList = new List<WCGGGUIWndBagPriceItem>();
    private List<WCGBagPriceData> _m_lPriceDataList = new List<WCGBagPriceData>();


    /// <summary>
    /// 构造函数
    /// </summary>
    public WCGGGUIWndBagPriceList(WCGGGUIMonoBagPriceList _wnd) : base(_wnd) { }

    /// <summary>
    /// 析构
    /// </summary>
    protected override void _onDiscard()
    {
        // Discards every slot wrapper before clearing both lists.
        for (int i = 0; i < this._m_lPriceItemWndList.Count; i++)
        {
            this._m_lPriceItemWndList[i].discard();
        }
        this._m_lPriceItemWndList.Clear();
        this._m_lPriceDataList.Clear();
    }

    /// <summary>
    /// 隐藏窗口
    /// </summary>
    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// 重置窗口状态
    /// </summary>
    protected override void _onReset()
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
        // 初始化空白控件
        if (null == this.wnd.priceItemMonoList) { return; }
        // Replaces the list with a new one, so slots are rebuilt from the prefab's mono list.
        this._m_lPriceItemWndList = new List<WCGGGUIWndBagPriceItem>();
        WCGGGUIWndBagPriceItem _tmpWnd = null;
        for (int i = 0, i_max = this.wnd.priceItemMonoList.Count; i < i_max; i++)
        {
            _tmpWnd = new WCGGGUIWndBagPriceItem(this.wnd.priceItemMonoList[i]);
            this._m_lPriceItemWndList.Add(_tmpWnd);
        }
    }

    /// <summary>
    /// 初始化价格表
    /// </summary>
    /// <param name="_item"></param>
    public void init(WCGBagItem _item)
    {
        if (null == _item) { return; }

        // Example: 3 slots and 2 sell currencies leave slots 0 and 1 filled and shown, and slot 2
        // hidden.
        int _wndCount = this._m_lPriceItemWndList.Count;
        int _dataCount = _item.itemRefObj.sellPrice.Count;

        // 判断是否超出价格栏数量上限
        if (_dataCount > _wndCount)
        {
            // With more currencies than slots, the method logs and returns without touching any
            // slot, so the slots keep their previous contents.
            Debug.LogError("售价货币类型超过数量上限");
            return;
        }

        // 刷新价格栏数据
        this._copyDataList(_item.itemRefObj.sellPrice);
        for (int i = 0, i_max = this._m_lPriceDataList.Count; i < i_max; i++)
        {
            this._m_lPriceItemWndList[i].showWnd();
            this._m_lPriceItemWndList[i].init(this._m_lPriceDataList[i]);
        }

        // 隐藏多余的
        for (int i = this._m_lPriceDataList.Count; i < _wndCount; i++)
        {
            this._m_lPriceItemWndList[i].hideWnd();
        }
    }

   
    /// <summary>
    /// 更改某货币的价格
    /// </summary>
    /// <param name="_uniformId"></param>
    /// <param name="_price"></param>
    public void setPrice(long _uniformId, long _price)
    {
        // Find returns the first slot showing this currency. If no slot matches, the call does
        // nothing. If two slots share an id, only the first one changes.
        WCGGGUIWndBagPriceItem _wnd = this._m_lPriceItemWndList.Find(x => (x.getUniformId() == _uniformId));
        if (null != _wnd) { _wnd.setPrice(_price); }
    }


    /// <summary>
    /// Copies the price list into the existing data objects, adding objects when the list is longer
    /// and trimming the extras when it is shorter. Example: 3 stored entries and 2 new prices
    /// overwrite entries 0 and 1 and remove entry 2.
    /// </summary>
    private void _copyDataList(List<WCGGoodsPriceInfoObj> _priceRefData)
    {
        if (null == this._m_lPriceDataList) { this._m_lPriceDataList = new List<WCGBagPriceData>(); }

        WCGBagPriceData _tmpData = null;
        for (int i = 0, i_max = _priceRefData.Count; i < i_max; i++)
        {
            // Index i has no object yet when Count is i or less.
            if (this._m_lPriceDataList.Count < i + 1)
            {
                // 不够了就补上新的
                _tmpData = new WCGBagPriceData();
                this._m_lPriceDataList.Add(_tmpData);
            } else
            {
                _tmpData = this._m_lPriceDataList[i];
            }

            _tmpData.setData(_priceRefData[i].uniform_item_id, _priceRefData[i].num);
        }

        if (this._m_lPriceDataList.Count > _priceRefData.Count)
        {
            int _remainCount = this._m_lPriceDataList.Count - _priceRefData.Count;
            this._m_lPriceDataList.RemoveRange(_priceRefData.Count, _remainCount);
        }        
    }
}
