/*
 * Builds and drives the list of card-upgrade queue slots. init creates one sub-window per slot in
 * list order: slots holding an upgrading card, then empty unlocked slots up to the player's
 * CARD_UPQUEUE_COUNT, then at most one locked slot when that count is below max_composite_queue.
 * Each slot is in one of three states (locked, unlocked and empty, upgrading), toggles three
 * groups of objects to match, and runs its own per-frame countdown while upgrading. The grid and
 * each slot both listen for CARD_ATLAS_STATE_CHANGE while shown: the grid moves cards into or out
 * of slots, and a slot refreshes the card it already holds. Clicks on a slot travel back to the
 * grid through delegates, where prices and resources are checked before a request is sent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 选择队列可提升卡牌窗口ItemGrid
/// </summary>
public class WCGGGUIWndCardUpQueueGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoCardUpQueueItem, WCGGGUIMonoCardUpQueueGrid, WCGGGUIWndCardUpQueueItem>
{
    /// <summary>
    /// Slot windows in creation order; the last entry is the locked slot whenever one exists, which
    /// addNewQueue relies on. It is null until _onWndInitDone and again after reset or discard, and
    /// init expects it to be non-null.
    /// </summary>
    private List<WCGGGUIWndCardUpQueueItem> _m_lItemList;
    /// <summary>
    /// Scratch fields reused by the message handler and the init helpers; their values only mean
    /// something during the call that set them.
    /// </summary>
    private WCGCardInfo _m_dTempCradInfo;
    private WCGGGUIWndCardUpQueueItem _m_wTempCardUpQueue;
    /// <summary>
    /// Read by the confirm lambda in _purchaseQueue when the button is clicked, not when the dialog
    /// opened.
    /// </summary>
    private WCGShopGoodsPriceInfo _m_dPrice;

    public WCGGGUIWndCardUpQueueGrid(WCGGGUIMonoCardUpQueueGrid _containerMono) : base(_containerMono)
    {
    }

    protected override WCGGGUIWndCardUpQueueItem _createItemWnd(WCGGGUIMonoCardUpQueueItem _itemMono)
    {
        return new WCGGGUIWndCardUpQueueItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
        // Paired with the unregister in _onHideWnd so a hidden grid stops reacting to card state
        // changes.
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, _onCardStateChg);
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, _onCardStateChg);
    }

    protected override void _onReset()
    {
        _m_lItemList = null;
    }

    protected override void _onDiscard()
    {
        _m_lItemList = null;
    }

    protected override void _onWndInitDone()
    {
        _m_lItemList = new List<WCGGGUIWndCardUpQueueItem>();
    }

    /// <summary>
    /// 创建没有卡牌的窗口
    /// </summary>
    private void initItemWnd()
    {
        // Creates the locked slot: it shows the purchase group and only its PurchaseQueue delegate
        // is wired, so a click on it reaches _purchaseQueue. If addItemWnd returns null nothing is
        // recorded.
        _m_wTempCardUpQueue = addItemWnd();
        if (_m_wTempCardUpQueue == null)
        {
            return;
        }
        _m_wTempCardUpQueue.initItemInfo();
        _m_wTempCardUpQueue.PurchaseQueue += _purchaseQueue;
        _m_lItemList.Add(_m_wTempCardUpQueue);
    }
    /// <summary>
    /// 创建有卡牌有计时的窗口
    /// </summary>
    /// <param name="_cardInfo"></param>
    private void initItemWnd(WCGCardInfo _cardInfo)
    {
        // Slots made here get only the SpeedUp delegate. Calls such as initItemWnd(null) bind to
        // this overload because null cannot match the parameterless one, so empty unlocked slots
        // are built here too.
        _m_wTempCardUpQueue = addItemWnd();
        if (_m_wTempCardUpQueue == null)
        {
            return;
        }
        _m_wTempCardUpQueue.initItemInfo(_cardInfo);
        _m_wTempCardUpQueue.SpeedUp += _speedUp;
        _m_lItemList.Add(_m_wTempCardUpQueue);
    }

    /// <summary>
    /// 初始化窗口
    /// </summary>
    /// <param name="_list">待初始化的卡牌列表</param>
    public void init(List<WCGCardInfo> _list)
    {
        // Number of unlocked queue slots the player owns, read from player info.
        long m_lSetCradUpNum = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.CARD_UPQUEUE_COUNT];
        if (_list == null)
        {
            // With no card list every unlocked slot starts empty; for example a count of 2 with
            // max_composite_queue 4 yields two empty slots followed by one locked slot.
            for (int j = 0; j < m_lSetCradUpNum; j++)
            {
                // 已解锁
                initItemWnd(null);
            }
            // Only one locked slot is added however many more could be bought; addNewQueue appends
            // the next one after a purchase.
            if (WCGSingleton<WCGRefCoreMgr>.instance.general.max_composite_queue - m_lSetCradUpNum > 0)
            { // 未解锁的窗口
                initItemWnd();
            }
        }
        else
        {
            // Cards take the first slots in list order and the rest are padded; for example a
            // count of 3 with one card gives one upgrading slot and two empty ones.
            for (int i = 0; i < _list.Count; i++)
            {
                initItemWnd(_list[i]);
            }
            var m_lAddNum = m_lSetCradUpNum - _list.Count;
            // When the list is longer than the unlocked count, every card still gets a slot, no
            // padding is added and an error is logged.
            if (m_lAddNum >= 0)
            {
                for (int j = 0; j < m_lAddNum; j++)
                {
                    initItemWnd(null);
                }
            }
            else
            {
                Debug.LogError("The number of card with CardUpState num is our range of player cardUpQueue List count!");
            }
            if (WCGSingleton<WCGRefCoreMgr>.instance.general.max_composite_queue - m_lSetCradUpNum > 0)
            { // 增加不带卡牌的未解锁窗口
                initItemWnd();
            }
        }
    }

    /// <summary>
    /// 卡牌状态改变的回调
    /// </summary>
    /// <param name="objs"></param>
    private void _onCardStateChg(params object[] objs)
    {
        // objs[0] is cast directly, so the message must carry a WCGCardInfo or null as its first
        // argument.
        _m_dTempCradInfo = (WCGCardInfo)objs[0];
        if (_m_dTempCradInfo == null || _m_lItemList == null)
        {
            return;
        }
        // Slots are scanned in list order and the loop stops at the first slot that acts on the
        // card, so at most one slot changes per message.
        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            _m_wTempCardUpQueue = _m_lItemList[i];
            if (_m_wTempCardUpQueue == null)
            {
                continue;
            }
            if (_m_wTempCardUpQueue.ItemState == WCGCardItemState.ON_CARD_UP)
            { // 已解锁的item
                // The slot already holding this card is reset to empty once the card is neither
                // upgrading nor finished upgrading; a finished card keeps its slot. The loop ends
                // on the match even when nothing changes.
                if (_m_dTempCradInfo.cardId == _m_wTempCardUpQueue.CardId)
                { // 之前有卡牌
                    if (_m_dTempCradInfo.CardState != EWCGCradItemState.WHOLE_CARD_ON_CARD_UP && _m_dTempCradInfo.CardState != EWCGCradItemState.WHOLE_CARD_CARD_UP_COMPLETE)
                    { // 没有卡牌了，初始化item状态
                        _m_wTempCardUpQueue.initItemInfo(null);
                    }
                    break;
                }
            }
            else if (_m_wTempCardUpQueue.ItemState == WCGCardItemState.UNLOCK_NOT_CARD_UP)
            {
                // A card that has just started upgrading fills the earliest empty unlocked slot;
                // locked slots are passed over.
                if (_m_dTempCradInfo.CardState == EWCGCradItemState.WHOLE_CARD_ON_CARD_UP)
                { // 拖放进来一个正在提升的卡牌
                    _m_wTempCardUpQueue.initItemInfo(_m_dTempCradInfo);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 购买队列
    /// </summary>
    private void _purchaseQueue()
    {
        // Cost of one more queue slot; subId is cast to EWCGCurrency both for the resource check
        // and to build the currency's text key.
        _m_dPrice = WCGSingleton<WCGCardInfoMgr>.instance.getPurchaseQueueCost();
        if (_m_dPrice == null)
        {
            Debug.LogError("Get purchaseQueue priceInfo defail!");
            return;
        }
        // Cancel has no action; on confirm the resource check runs again at that moment and shows
        // a not-enough tip instead of sending the buy request when the player lacks the currency.
        WCGPMesMgr.instance.showTwoBtnMes(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_purchase_cardup_queue"), _m_dPrice.num, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + (EWCGCurrency)(int)_m_dPrice.subId)), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*comfirm"), () =>
        {
            if (WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough((EWCGCurrency)(int)_m_dPrice.subId, _m_dPrice.num, false) == false)
            {
                WCGGGUIWndCenterTips.instance.showTextInfo(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*not_enough"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + (EWCGCurrency)(int)_m_dPrice.subId)));
                return;
            }
            WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_004_AtlasOp.make_007_ReqBuyCardUpQueue());
        });
    }
    /// <summary>
    /// 加速
    /// </summary>
    /// <param name="_cardInfo"></param>
    private void _speedUp(WCGCardInfo _cardInfo)
    {
        var _speedUpCost = WCGSingleton<WCGCardInfoMgr>.instance.getSpeedUpCost(_cardInfo);
        // Logs an error and stops when no speed-up price or price object is available.
        if (_speedUpCost == null || _speedUpCost.priceInfoObj == null)
        {
            Debug.LogError("get speedUp price error!");
            return;
        }
        if (WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough((EWCGCurrency)(int)_m_dPrice.subId, _m_dPrice.num, false) == false)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*not_enough"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + (EWCGCurrency)(int)_m_dPrice.subId)));
            return;
        }
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_004_AtlasOp.make_007_ReqBuyCardUpQueue());
    }

    /// <summary>
    /// 培养队列窗口解锁
    /// </summary>
    public void addNewQueue()
    {
        // Does nothing before initialization; otherwise the list is expected to end with the
        // locked slot, which is switched to the empty unlocked state.
        if (_m_lItemList == null)
        {
            return;
        }
        _m_lItemList[_m_lItemList.Count - 1].unlock();
        // Uses the player's queue count as read at this point; while it is still below
        // max_composite_queue another locked slot is appended after the newly unlocked one.
        if (WCGSingleton<WCGRefCoreMgr>.instance.general.max_composite_queue - WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.CARD_UPQUEUE_COUNT] > 0)
        { // 增加不带卡牌的未解锁窗口
            initItemWnd();
        }
    }
}

/// <summary>
/// 选择队列可提升卡牌窗口Item
/// </summary>
public class WCGGGUIWndCardUpQueueItem : _ATALBasicUISubWnd<WCGGGUIMonoCardUpQueueItem>
{
    /// <summary>
    /// Card held while upgrading; null for empty or locked slots, which makes CardId report 0.
    /// </summary>
    private WCGCardInfo _m_dCardInfo;
    /// <summary>
    /// Sprite wrapper for the card's small icon, created only when the mono has onCardItemImage.
    /// </summary>
    private WCGGuiWndSprite _m_wCardItemWnd;
    /// <summary>
    /// 当前时间，开始时间和更新时间
    /// </summary>
    private long curTime;
    /// <summary>
    /// 上次时间
    /// </summary>
    private long lastTime;
    /// <summary>
    /// 倒计时时间
    /// </summary>
    private long _m_lCountdownTime;
    /// <summary>
    /// Set true by initItemInfo(WCGCardInfo); the parameterless initItemInfo leaves it unchanged.
    /// </summary>
    private bool _m_bIsUnlock;
    /// <summary>
    /// Delegates set by the grid; _onDiscard clears them so a discarded slot no longer holds the
    /// grid's handlers.
    /// </summary>
    private Action<WCGCardInfo> _m_eSpeedUp;
    private Action _m_ePurchaseQueue;
    /// <summary>
    /// Decides which of the three display groups is visible and what the detail button does.
    /// </summary>
    private WCGCardItemState _m_eItemState;
    /// <summary>
    /// 货币图片
    /// </summary>
    private WCGGuiWndSprite _m_wResIcon;
    /// <summary>
    /// 解锁花费
    /// </summary>
    private WCGShopGoodsPriceInfo _m_dPurchaseCost;

    /// <summary>
    /// Starts true so the UPDATE handler ignores frames until _changeCountDownTime starts a
    /// countdown.
    /// </summary>
    private bool isStopTime = true;

    public WCGGGUIWndCardUpQueueItem(WCGGGUIMonoCardUpQueueItem _wnd) : base(_wnd)
    {
        _m_eSpeedUp = null;
        _m_ePurchaseQueue = null;
    }

    public Action<WCGCardInfo> SpeedUp 
    { 
        get 
        { 
            return _m_eSpeedUp; 
        } 
        set 
        { 
            _m_eSpeedUp = value; 
        } 
    }

    public Action PurchaseQueue
    {
        get
        {
            return _m_ePurchaseQueue;
        }
        set
        {
            _m_ePurchaseQueue = value;
        }
    }

    /// <summary>
    /// 卡牌id,0表示没有
    /// </summary>
    public long CardId { get { return _m_dCardInfo == null ? 0 : _m_dCardInfo.cardId; } }
    public bool IsUnlock { get { return _m_bIsUnlock; } }
    public WCGCardItemState ItemState { get { return _m_eItemState; } }

    protected override void _onShowWnd()
    {
        // Like the grid, each slot listens only while shown; this handler updates only the card
        // the slot already holds.
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, _onCardStateChg);
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, _onCardStateChg);
    }

    protected override void _onReset()
    {
        // Reset only releases textures and keeps the sprite wrappers; _onDiscard also drops the
        // wrappers.
        if (_m_wCardItemWnd != null)
        {
            _m_wCardItemWnd.discardTexture();
        }
        if (_m_wResIcon != null)
        {
            _m_wResIcon.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wCardItemWnd != null)
        {
            _m_wCardItemWnd.discard();
        }
        _m_wCardItemWnd = null;
        if (_m_wResIcon != null)
        {
            _m_wResIcon.discardTexture();
        }
        _m_wResIcon = null;
        _m_eSpeedUp = null;
        _m_ePurchaseQueue = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.detailBtn, _onDetailBtnClick);
        if (wnd.onCardItemImage != null)
        {
            _m_wCardItemWnd = new WCGGuiWndSprite(wnd.onCardItemImage);
        }
        // 货币图片
        if (wnd.resImage != null)
        {
            _m_wResIcon = new WCGGuiWndSprite(wnd.resImage);
        }
        // 花费
        _m_dPurchaseCost = WCGSingleton<WCGPlayerResourceMgr>.instance.transfromUnifromInfo(WCGSingleton<WCGRefCoreMgr>.instance.general.rename_cost);
        // The price label and currency icon are filled once here from general.rename_cost as
        // converted by transfromUnifromInfo; when the conversion returns null both keep what the
        // mono was authored with.
        if (_m_dPurchaseCost != null)
        {
            ALUGUICommon.setLabelTxt(wnd.priceText, _m_dPurchaseCost.num);
            if (_m_wResIcon != null)
            {
                _m_wResIcon.setTexture(_m_dPurchaseCost.resIcon);
            }
        }
    }

    #region 计时器
    /// <summary>
    /// 改变剩余提升时间，并开始倒计时
    /// </summary>
    /// <param name="_countDownTiem"></param>
    private void _changeCountDownTime(long _countDownTiem)
    {
        // _m_lCountdownTime is an end time in seconds on the Time.realtimeSinceStartup clock, not
        // a duration; _update subtracts the current clock from it.
        _m_lCountdownTime = _countDownTiem;
        isStopTime = false;
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
    }
    /// <summary>
    /// 计时器回调
    /// </summary>
    /// <param name="_objs"></param>
    private void _update(object[] _objs)
    {
        if (isStopTime)
        {
            return;
        }
        // Casting to long drops the fractional second; an end time of 7265 at 3599.6 s gives 7265
        // - 3599 = 3666 seconds left.
        curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup ;
        // At zero the slot returns to the empty unlocked state and stops listening for frame
        // updates.
        if (curTime <= 0)
        {
            isStopTime = true;
            initItemInfo(null);
            WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
            return;
        }
        // Redraws only when the whole-second value changes, not every frame.
        if (curTime != lastTime)
        {
            lastTime = curTime;
            _setCountdownTimeView(lastTime);
        }
    }
    /// <summary>
    /// 设置倒计时时间
    /// </summary>
    /// <param name="_time"></param>
    private void _setCountdownTimeView(long _time)
    {
        if (null == wnd || _time <= 0)
        {
            return;
        }
        // 3666 seconds formats as 01:01:06; D2 pads to at least two digits, so 100 hours prints as
        // 100.
        ALUGUICommon.setLabelTxt(wnd.onCardUpTimeText, string.Format("{0:D2}:{1:D2}:{2:D2}", _time / 3600, _time % 3600 / 60, _time % 60));
        if (_m_dCardInfo != null && _m_dCardInfo.cardUpRef != null)
        {
            // The fill is the elapsed fraction: with card_up_time 7332 and 3666 seconds left the
            // slider is set to 0.5.
            ALUGUICommon.setSliderScale(wnd.onCardUpSlider, 1 -  (float)_time / _m_dCardInfo.cardUpRef.card_up_time);
        }
    }
    #endregion

    /// <summary>
    /// 处理正在可提升卡牌状态显示
    /// </summary>
    /// <param name="_cardInfo"></param>
    private void _setOnCardUpShowDeal(WCGCardInfo _cardInfo)
    {
        // A null card returns before any display or state changes.
        if (_cardInfo == null)
        {
            return;
        }
        _setPendingPurchaseShow(false);
        _setNotCardUpShow(false);
        _setOnCardUpShow(true);
        for (int i = 0; i < wnd.onCardUpShouList.Count; ++i)
        {
            ALUGUICommon.setGameObjEnable(wnd.onCardUpShouList[i]);
        }
        // 等级
        ALUGUICommon.setLabelTxt(wnd.levelText, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _cardInfo.cardLevel));
        // The next-level label is the current level plus one, so a level 5 card shows 5 and 6.
        ALUGUICommon.setLabelTxt(wnd.nextLevelText, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _cardInfo.cardLevel + 1));
        _m_dCardInfo = _cardInfo;
        // 显示卡牌图片
        if (_m_wCardItemWnd != null)
        {
            _m_wCardItemWnd.setTexture(_cardInfo.actorRef.small_icon);
        }
        // CountDownTime is taken as the end time that _update compares with realtimeSinceStartup.
        _changeCountDownTime(_cardInfo.CountDownTime);
    }
    /// <summary>
    /// Each of these three helpers toggles one group of objects and returns silently when the mono
    /// or its list is missing.
    /// </summary>
    private void _setOnCardUpShow(bool _show)
    {
        if (wnd == null || wnd.onCardUpShouList == null)
        {
            return;
        }
        for (int i = 0; i < wnd.onCardUpShouList.Count; ++i)
        {
            ALUGUICommon.setGameObjEnable(wnd.onCardUpShouList[i], _show);
        }
    }
    private void _setNotCardUpShow(bool _show)
    {
        if (wnd == null || wnd.notCradUpShowList == null)
        {
            return;
        }
        for (int i = 0; i < wnd.notCradUpShowList.Count; ++i)
        {
            ALUGUICommon.setGameObjEnable(wnd.notCradUpShowList[i], _show);
        }
    }
    private void _setPendingPurchaseShow (bool _show)
    {
        if (wnd == null || wnd.pendingPurchaseShowList == null)
        {
            return;
        }
        for (int i = 0; i < wnd.pendingPurchaseShowList.Count; ++i)
        {
            ALUGUICommon.setGameObjEnable(wnd.pendingPurchaseShowList[i], _show);
        }
    }

    /// <summary>
    /// 初始化窗口信息
    /// </summary>
    /// <param name="_cardInfo"></param>
    public void initItemInfo(WCGCardInfo _cardInfo)
    {
        // Any card-related init marks the slot unlocked; a null card puts it in the empty state
        // and shows only the not-upgrading group.
        _m_bIsUnlock = true;
        _m_dCardInfo = _cardInfo;
        if (_cardInfo == null)
        {   // 处理未提升的卡牌状态显示
            _m_eItemState = WCGCardItemState.UNLOCK_NOT_CARD_UP;
            _setOnCardUpShow(false);
            _setPendingPurchaseShow(false);
            _setNotCardUpShow(true);
            return;
        }
        // 处理可提升的卡牌状态显示
        _m_eItemState = WCGCardItemState.ON_CARD_UP;
        // _setOnCardUpShowDeal already sets the groups, and the calls after it repeat the same
        // visibility.
        _setOnCardUpShowDeal(_cardInfo);
        _setNotCardUpShow(false);
        _setPendingPurchaseShow(false);
        _setOnCardUpShow(true);
    }
    /// <summary>
    /// 初始化无卡牌无计时状态
    /// </summary>
    public void initItemInfo()
    {
        // Locked state: only the purchase group is shown and the detail button fires
        // PurchaseQueue.
        _m_eItemState = WCGCardItemState.NOT_UNLOCK;
        _setNotCardUpShow(false);
        _setOnCardUpShow(false);
        _setPendingPurchaseShow(true);
    }
    /// <summary>
    /// 卡牌状态改变回调
    /// </summary>
    /// <param name="objs">MESSAGE: objs[0] _m_dCardInfo</param>
    private void _onCardStateChg(params object[] objs)
    {
        // Ignores messages about other cards and every message while the slot is empty; filling an
        // empty slot is left to the grid's handler.
        WCGCardInfo _cardInfo = (WCGCardInfo)objs[0];
        if (_m_dCardInfo == null || _cardInfo == null
            || _m_dCardInfo.cardId != _cardInfo.cardId)
        {
            return;
        }
        _m_dCardInfo = _cardInfo;
        cardStateRefresh();
    }
    /// <summary>
    /// 卡牌状态刷新
    /// </summary>
    public void cardStateRefresh()
    {
        if (_m_dCardInfo == null)
        {
            return;
        }
        // A card still upgrading restarts the display and countdown from its new data; any other
        // state swaps to the not-upgrading group while keeping the stored card and the ON_CARD_UP
        // state, and the grid's own handler resets the slot once the card is neither upgrading nor
        // completed.
        if (_m_dCardInfo.CardState == EWCGCradItemState.WHOLE_CARD_ON_CARD_UP)
        {
            _setOnCardUpShowDeal(_m_dCardInfo);
        }
        else
        {
            _setOnCardUpShow(false);
            _setNotCardUpShow(true);
        }
    }

    /// <summary>
    /// 解锁
    /// </summary>
    public void unlock()
    {
        // Unlocking is the same as resetting to an empty unlocked slot.
        initItemInfo(null);
    }

    /// <summary>
    /// 单击
    /// </summary>
    /// <param name="_go"></param>
    private void _onDetailBtnClick(GameObject _go)
    {
        // The button's world position is converted to a screen point through the full canvas's
        // camera so the speed-up window can be placed at it.
        Vector2 _detailScreenPoint = RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, wnd.detailBtn.transform.position);
        if (_m_eItemState == WCGCardItemState.ON_CARD_UP)
        {
            WCGGGUIWndCanUpCardSpeedUp.instance.init(_m_dCardInfo, _detailScreenPoint);
        }
        else if (_m_eItemState == WCGCardItemState.UNLOCK_NOT_CARD_UP)
        {
            WCGGGUIWndCanUpCardList.instance.showWnd();
        }
        else if (_m_eItemState == WCGCardItemState.NOT_UNLOCK)
        {
            // A locked slot does nothing when the grid never wired PurchaseQueue.
            if (_m_ePurchaseQueue != null)
            {
                _m_ePurchaseQueue();
            }
        }
    }
}
