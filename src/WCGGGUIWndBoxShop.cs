/*
 * Box shop window that shows currency counters, a set of box items with an animated selection, and
 * a reward panel. _onWndInitDone wraps the mono's child objects once. _onShowWnd shows them,
 * subscribes to resource and shop events plus the UPDATE and gain-box messages, and either
 * requests the goods list or reuses the cached one, depending on the manager's countdown;
 * _onHideWnd removes those subscriptions. _update counts down to the next refresh on
 * realtimeSinceStartup and requests a new list at zero. A gained-box message sets the draw-confirm
 * animator flag and then shows the reward panel; hiding that panel clears the flag.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using ZALSALIO.p003_NormalOp;
using ZALSALIO.p012_TaskOp;

///<summary>宝箱商店</summary>
public class WCGGGUIWndBoxShop : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoBoxShop>
{
    #region 变量
    /// <summary>
    /// Shop type sent with every goods-list request from this window.
    /// </summary>
    private EWCGShopType _m_eShopType = EWCGShopType.BOX;
    private List<WCGGGUIWndCommonPlayerResItem> _m_wResourcesList = null;
    private List<WCGGGUIWndBoxItem> _m_lBoxItemList = null;
    private WCGGGUIWndBoxItem _m_wSelectBox = null;
    private WCGGGUIWndGetBoxReward _m_wGetBoxReward = null;
    /// <summary>
    /// Starts true so _update does nothing until _refreshCountdownTime enables the countdown.
    /// </summary>
    private bool isStopTime = true;
    /// <summary>
    /// Refresh moment compared against Time.realtimeSinceStartup, copied from
    /// WCGBoxShopMgr.CountdownTime.
    /// </summary>
    private long _m_lCountdownTime;    //下次刷新时间
    /// <summary>
    /// Seconds left, recomputed on each update.
    /// </summary>
    private long curTime;    //当前倒计时
    /// <summary>
    /// Last value shown, so the view changes only when the whole-second remainder changes.
    /// </summary>
    private long lastTime;    //前一次倒计时
    #endregion

    public WCGGGUIWndBoxShop() :
        base(EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndBoxShop instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndBoxShop();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoBoxShop.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoBoxShop.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onShowWnd()
    {
        // The child resource counters are shown before their values are refreshed.
        if (null != _m_wResourcesList)
        {
            WCGGGUIWndCommonPlayerResItem tWnd = null;
            for (int i = 0; i < _m_wResourcesList.Count; ++i)
            {
                tWnd = _m_wResourcesList[i];
                if (null != tWnd)
                {
                    tWnd.showWnd();
                }
            }
        }

        _refreshResourcesView();

        // Must stay paired with the removal in _onHideWnd; adding again without a hide would
        // register the handler twice and call it twice per change.
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _refreshResourcesChg;

        if (null != _m_lBoxItemList)
        {
            for (int i = 0; i < _m_lBoxItemList.Count; ++i)
            {
                _m_lBoxItemList[i].showWnd();
            }
            // Selects the mono's default box type, or BOX_GOLD when that is BOX_NONE; for example,
            // a default of BOX_NONE selects the gold box.
            _setSeletctBoxItem(EWCGBoxType.BOX_NONE != wnd.defaultSelectBox ? wnd.defaultSelectBox : EWCGBoxType.BOX_GOLD);
            if (null != _m_wSelectBox)
            {
                // Clears the draw-confirm flag; with no action passed, the time argument has no
                // effect.
                _setDrawComfirm(false, wnd.bombTime > 0 ? wnd.bombTime : 1f, null);
            }
           
        }

        if (null != _m_wGetBoxReward)
        {
            // The reward panel starts hidden on every show.
            _m_wGetBoxReward.hideWnd();
        }

        WCGSingleton<WCGBoxShopMgr>.instance.onShopInfoChg += _refreshShopInfo;
        WCGSingleton<WCGBoxShopMgr>.instance.onShopGoodsListChg += _refreshShopGoodsListData;
        WCGSingleton<WCGBoxShopMgr>.instance.onShopGoodsInfoChg += _refreshShopGoodsData;

        // UPDATE messages drive the countdown in _update; both registrations are undone in
        // _onHideWnd.
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
        WinMsg.RegisterMsg(WinMsgType.ON_GAIN_BOX_ITEM, _onGainBoxItem);

        // If the stored refresh moment has passed, a new list is requested; otherwise the
        // countdown restarts from the cached moment and the cached list fills the items. Example:
        // CountdownTime 120 at realtimeSinceStartup 100.5 uses the cache.
        if (WCGSingleton<WCGBoxShopMgr>.instance.CountdownTime <= Time.realtimeSinceStartup)
        {
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(_m_eShopType);
        }
        else
        {
            _refreshCountdownTime();
            _refreshShopGoodsListData();
        }
    }

    /// <summary>
    /// Removes each handler and message that _onShowWnd added; the child windows are not hidden
    /// here.
    /// </summary>
    protected override void _onHideWnd()
    {
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _refreshResourcesChg;
        WCGSingleton<WCGBoxShopMgr>.instance.onShopInfoChg -= _refreshShopInfo;
        WCGSingleton<WCGBoxShopMgr>.instance.onShopGoodsListChg -= _refreshShopGoodsListData;
        WCGSingleton<WCGBoxShopMgr>.instance.onShopGoodsInfoChg -= _refreshShopGoodsData;

        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
        WinMsg.UnregisterMsg(WinMsgType.ON_GAIN_BOX_ITEM, _onGainBoxItem);
    }

    /// <summary>
    /// Resets the children; the box item list is emptied, so later refreshes no longer reach those
    /// wrappers.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wResourcesList)
        {
            WCGGGUIWndCommonPlayerResItem tWnd = null;
            for (int i = 0; i < _m_wResourcesList.Count; ++i)
            {
                tWnd = _m_wResourcesList[i];
                if (null != tWnd)
                {
                    tWnd.resetWnd();
                }
            }
        }

        if (null != _m_lBoxItemList)
        {
            WCGGGUIWndBoxItem tWnd = null;
            for (int i = 0; i < _m_lBoxItemList.Count; ++i)
            {
                tWnd = _m_lBoxItemList[i];
                if (null == tWnd)
                {
                    continue;
                }
                tWnd.resetWnd();
            }
            _m_lBoxItemList.Clear();
        }

        if (null != _m_wGetBoxReward)
        {
            _m_wGetBoxReward.resetWnd();
        }
    }

    /// <summary>
    /// Discards every child wrapper and drops the lists and the reward panel, so nothing refers to
    /// the discarded objects.
    /// </summary>
    protected override void _onDiscard()
    {
        if (null != _m_wResourcesList)
        {
            WCGGGUIWndCommonPlayerResItem tWnd = null;
            for (int i = 0; i < _m_wResourcesList.Count; ++i)
            {
                tWnd = _m_wResourcesList[i];
                if (null != tWnd)
                {
                    tWnd.discard();
                }
            }
            _m_wResourcesList.Clear();
            _m_wResourcesList = null;
        }

        if (null != _m_lBoxItemList)
        {
            WCGGGUIWndBoxItem tWnd = null;
            for (int i = 0; i < _m_lBoxItemList.Count; ++i)
            {
                tWnd = _m_lBoxItemList[i];
                 if (null == tWnd)
                 {
                     continue;
                 }
                tWnd.discard();
            }
            _m_lBoxItemList.Clear();
            _m_lBoxItemList = null;
        }

        if (null != _m_wGetBoxReward)
        {
            _m_wGetBoxReward.discard();
        }
        _m_wGetBoxReward = null;
    }

    /// <summary>
    /// Builds wrappers from the mono's children; with no mono, the lists stay null.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        //资源列表
        _m_wResourcesList = new List<WCGGGUIWndCommonPlayerResItem>();
        if (null != wnd.resourcesList)
        {
            for (int i = 0; i < wnd.resourcesList.Count; ++i)
            {
                if (null == wnd.resourcesList)
                {
                    continue;
                }
                _m_wResourcesList.Add(new WCGGGUIWndCommonPlayerResItem(wnd.resourcesList[i]));
            }
        }

        ALUGUICommon.combineBtnClick(wnd.backBtn, _onClickBackBtn);

        //商品物品
        _m_lBoxItemList = new List<WCGGGUIWndBoxItem>();
        if (null != wnd.monoBoxItemList)
        {
            WCGGGUIMonoBoxItem tMonoItem = null;
            WCGGGUIWndBoxItem tWnd = null;
            for (int i = 0; i < wnd.monoBoxItemList.Count; ++i)
            {
                tMonoItem = wnd.monoBoxItemList[i];
                if (null == tMonoItem)
                {
                    continue;
                }
                // Each box item reports clicks to _onClickSelectBoxItem, which drives the
                // selection animation.
                tWnd = new WCGGGUIWndBoxItem(tMonoItem);
                tWnd.onClickSelectItem += _onClickSelectBoxItem;
                _m_lBoxItemList.Add(tWnd);
            }
        }

        if (null != wnd.monoGetBoxReward)
        {
            // The reward panel exists only when the mono provides one.
            _m_wGetBoxReward = new WCGGGUIWndGetBoxReward(wnd.monoGetBoxReward);
        }
    }

    private void _onClickBackBtn(GameObject _go)
    {
        _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView();
    }

    private void _onClickAddResBtn(EWCGCurrency _resType)
    {

    }

    private void _update(params object[] _objs)
    {
        if (isStopTime)
        {
            return;
        }

        // The cast truncates the current time. Example: countdown 120 at 100.7 gives 120 - 100 =
        // 20.
        curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;
        // At zero or below, the countdown stops and a fresh list is requested; it resumes only
        // when _refreshCountdownTime runs again.
        if (curTime <= 0)
        {
            isStopTime = true;
            Debug.Log("倒计时时间到");
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(_m_eShopType);
            return;
        }
        // Example: a value of 20 on several updates in a row redraws once, then again at 19.
        if (curTime != lastTime)
        {
            lastTime = curTime;
            _setCountdownTimeView(lastTime);
        }
    }

    private void _refreshCountdownTime()
    {
        _m_lCountdownTime = WCGSingleton<WCGBoxShopMgr>.instance.CountdownTime;
        // The countdown runs only while the manager reports IsRefreshShop as true.
        isStopTime = !WCGSingleton<WCGBoxShopMgr>.instance.IsRefreshShop;
    }

    private void _setCountdownTimeView(long _time)
    {
        if (null == wnd || _time <= 0)
        {
            return;
        }
    }


    /// <summary>
    /// Shop info changes only reload the countdown state.
    /// </summary>
    private void _refreshShopInfo()
    {
        _refreshCountdownTime();
    }

    private void _refreshShopGoodsListData()
    {
        if (null == _m_lBoxItemList)
        {
            return;
        }
        List<WCGShopGoodsInfo> tlistGoodsInfo = WCGSingleton<WCGBoxShopMgr>.instance.shopGoodsList;
        // A null or empty cached list sends a request instead of updating the items.
        if (null == tlistGoodsInfo || 0 == tlistGoodsInfo.Count)
        {
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(_m_eShopType);
            return;
        }
        WCGGGUIWndBoxItem tShopGoodsItem = null;
        WCGShopGoodsInfo tGoodsInfo = null;
        for (int j = 0; j < _m_lBoxItemList.Count; ++j)
        {
            tShopGoodsItem = _m_lBoxItemList[j];
            // Items without a mono or with BOX_NONE are skipped. The rest get goods by their box
            // type, and items with no matching goods keep their old info.
            if (null == tShopGoodsItem || null == tShopGoodsItem.wnd || EWCGBoxType.BOX_NONE == tShopGoodsItem.wnd.boxType)
            {
                continue;
            }
            tGoodsInfo = WCGSingleton<WCGBoxShopMgr>.instance.getGoodsByBoxType(tShopGoodsItem.wnd.boxType);
            if (null == tGoodsInfo)
            {
                continue;
            }
            tShopGoodsItem.setGoodsInfo(tGoodsInfo);
        }
    }

    private WCGGGUIWndBoxItem _getWCGGGUIWndBoxItem(WCGShopGoodsInfo _goods)
    {
        if (null == _goods)
        {
            return null;
        }
        WCGGGUIWndBoxItem wndBoxItem = null;
        for (int i = 0; i < _m_lBoxItemList.Count; ++i)
        {
            wndBoxItem = _m_lBoxItemList[i];
            if (null == wndBoxItem)
            {
                continue;
            }
            // This is a reference comparison: only the very goods object an item was given
            // matches.
            if (wndBoxItem.goodsInfo == _goods)
            {
                return wndBoxItem;
            }
        }
        return null;
    }

    private void _refreshShopGoodsData(WCGShopGoodsInfo _goodsInfo)
    {
        if (null == _m_lBoxItemList || null == _goodsInfo)
        {
            return;
        }
        // Only an item already holding this goods object is updated; otherwise the change is
        // ignored.
        WCGGGUIWndBoxItem wndBoxItem = _getWCGGGUIWndBoxItem(_goodsInfo);
        if (null != wndBoxItem)
        {
            wndBoxItem.setGoodsInfo(_goodsInfo);
        }
    }

    private void _refreshResourcesView()
    {
        WCGGGUIWndCommonPlayerResItem tWndRes = null;
        for (int i = 0; i < _m_wResourcesList.Count; ++i)
        {
            tWndRes = _m_wResourcesList[i];
            if (null != tWndRes)
            {
                // Each counter shows the current value of its own resource type and gets
                // _onClickAddResBtn as its click handler.
                tWndRes.setItem(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(tWndRes.resType), _onClickAddResBtn);
            }
        }
    }

    private void _refreshBoxItemCost()
    {
        WCGGGUIWndBoxItem tWndBoxItem = null;
        for (int i = 0; i < _m_lBoxItemList.Count; ++i)
        {
            tWndBoxItem = _m_lBoxItemList[i];
            if (null == tWndBoxItem || null == tWndBoxItem.wnd || EWCGBoxType.BOX_NONE == tWndBoxItem.wnd.boxType)
            {
                continue;
            }
            // Called on every currency change, so each real box item refreshes its price display.
            tWndBoxItem.refreshGoodsPrice();
        }
    }

    private void _refreshResourcesChg(EWCGCurrency _resType, long _srcValue, long _value)
    {
        if (null == wnd)
        {
            return;
        }

        // Every currency change refreshes all box prices first, then updates only the first
        // counter matching the changed type with the new value.
        _refreshBoxItemCost();

        WCGGGUIWndCommonPlayerResItem tWndRes = null;
        for (int i = 0; i < _m_wResourcesList.Count; ++i)
        {
            tWndRes = _m_wResourcesList[i];
            if (null == tWndRes)
            {
                continue;
            }
            if (tWndRes.resType == _resType)
            {
                // This update passes a null click handler, whereas _refreshResourcesView passes
                // _onClickAddResBtn.
                tWndRes.setItem(_value, null);
                break;
            }
        }
    }


    //设置默认的宝箱物品为选中
    private void _setSeletctBoxItem(EWCGBoxType _boxType)
    {
        WCGGGUIWndBoxItem tWndBoxItem = null;
        for (int i = 0; i < _m_lBoxItemList.Count; ++i)
        {
            tWndBoxItem = _m_lBoxItemList[i];
            if (null == tWndBoxItem || null == tWndBoxItem.wnd || tWndBoxItem.wnd.boxType != _boxType)
            {
                continue;
            }
            // Goes through the click handler so the same-item guard and the animation apply. The
            // loop stops at the first match, and nothing changes if no item has this type.
            _onClickSelectBoxItem(tWndBoxItem);
            break;
        }

    }

    ///获得奖品事件
    private void _onGainBoxItem(params object[] _objs)
    {
        // The first argument is cast directly to the gain-box message type; a null message ends
        // here.
        ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList pMsg = (ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList)_objs[0];
        if (pMsg == null)
        {
            return;
        }
        // Sets the draw-confirm flag, then after the delay bombTime (or 1 when bombTime is 0 or
        // less) shows the reward panel with the message and its source cast to EWCGGameEvent.
        _setDrawComfirm(true, wnd.bombTime > 0 ? wnd.bombTime : 1f, delegate ()
        {
            if (null != _m_wGetBoxReward)
            {
                _m_wGetBoxReward.showWnd();
                _m_wGetBoxReward.refreshWnd(pMsg, (EWCGGameEvent)pMsg.getGetItemSource());
            }
        });

        // When the reward panel hides, the draw-confirm flag is cleared with no follow-up action.
        _m_wGetBoxReward.regDelegateOnWndHide(delegate () {
            _setDrawComfirm(false, 0, null);
        });
    }

    ///选择宝箱物品点击事件
    private void _onClickSelectBoxItem(WCGGGUIWndBoxItem _boxItem)
    {
        // Clicking the already selected item does nothing, so the animation is not restarted.
        if (null == _boxItem || _boxItem == _m_wSelectBox)
        {
            return;
        }
        _m_wSelectBox = _boxItem;
        if (null != _m_wSelectBox)
        {
            _setSelectAnim(_m_wSelectBox.wnd.boxType);
        }
    }

    //设宝箱确认抽取状态
    private void _setDrawComfirm(bool _isOn, float _time, System.Action _doneAction)
    {
        if (null == wnd)
        {
            return;
        }
        // Without an animator, the action runs at once and the time is ignored.
        if (null == wnd.boxAnim)
        {
            if (null != _doneAction)
            {
                _doneAction();
            }
        }
        else
        {
            _setBoolEvent("draw_comfirm", _isOn);
            if (null != _doneAction)
            {
                // With an animator, the action is handed to ALMonoTaskMgr together with _time
                // instead of running inline.
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_doneAction), _time);
            }
        }
    }

    //播放动画
    private void _setSelectAnim(EWCGBoxType _boxType)
    {
        // The draw_card integer parameter receives the box type's enum value.
        _setAnimState("draw_card", (int)_boxType);

    }

    private void _setBoolEvent(string _name, bool _isOn)
    {
        // Does nothing when the mono or its animator is missing.
        if (null == wnd || null == wnd.boxAnim)
        {
            return;
        }
        wnd.boxAnim.SetBool(_name, _isOn);
    }

    private void _setAnimState(string _name, int _staveValue)
    {
        if (null == wnd || null == wnd.boxAnim)
        {
            return;
        }
        wnd.boxAnim.SetInteger(_name, _staveValue);
    }

    #region 静态对象
    private static WCGGGUIWndBoxShop _g_instance = new WCGGGUIWndBoxShop();
    #endregion
}
