/*
 * Shows a dialog for buying chips of one card with gems or card coins. A caller opens the window
 * and passes the card to setActorRef, which fills the chip preview and then calls _showBuyInfo.
 * That method reads the player's chip counts, sizes the number selector and prices the current
 * selection through calcCurrencyCost, storing the totals in gemCost and cardCoinCost. Changing the
 * selected number raises ON_SELECT_NUM_CHANGE, which sets curbuy and prices it again, and the buy
 * buttons check the stored total against the player's balance, send the purchase request and close
 * the scene. _m_iOpSerialize is bumped on reset and discard so that countdown tasks created
 * earlier stop.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBuyCard : _ATALBasicUIWnd<WCGGGUIMonoBuyCard>
{
    /// <summary>
    /// Created eagerly; the instance getter creates a new one only if this field has been set to
    /// null.
    /// </summary>
    private static WCGGGUIWndBuyCard _g_instance = new WCGGGUIWndBuyCard();

    private WCGGGUIWndCardAtlasItem _m_wCardChipWnd;
    private WCGGGUIWndCommonSelectNum _m_wSelectNumWnd;
    private List<WCGGGUIWndCommonResItem> _m_wResItemList;
    /// <summary>
    /// Generation counter read by WCGMonoTaskSecTimeCountDown; each reset or discard increments it,
    /// which ends every countdown task created before.
    /// </summary>
    private int _m_iOpSerialize = 1;
    /// <summary>
    /// Last whole-second value written by remainingTimeChg, -1 before any.
    /// </summary>
    private int _m_iShowTimes = -1;

    /// <summary> 卡片信息 </summary>
    private WCGActorRefObj _m_arActorRef;
    /// <summary> 可购买数量 </summary>
    private int buyMax;
    /// <summary> 当前选择购买数量 </summary>
    private int curbuy;
    /// <summary> 当前花费钻石数量 </summary>
    private long gemCost;
    /// <summary> 目前花费卡币数量 </summary>
    private long cardCoinCost;

    /// <summary>
    /// Scratch reference reused by each loop over _m_wResItemList.
    /// </summary>
    WCGGGUIWndCommonResItem tempResWnd;
    /// <summary>
    /// Per-frame countdown task that queues itself again for the next frame while the window's
    /// opSerialize still equals the value captured here and time remains.
    /// </summary>
    protected class WCGMonoTaskSecTimeCountDown : _IALBaseMonoTask
    {
        private int _m_iOpSerialize;
        private float _m_fStartTime = 0f;
        private WCGGGUIWndBuyCard _m_wnd;
        public WCGMonoTaskSecTimeCountDown(WCGGGUIWndBuyCard _wnd,float _time)
        {
            _m_iOpSerialize = _wnd.opSerialize;
            _m_wnd = _wnd;
            _m_fStartTime = _time;
        }

        /// <summary>
        /// Uses unscaled delta time, so changing Time.timeScale does not slow it. Once the
        /// remaining time drops below zero the task is not queued again and the label keeps what
        /// was last drawn; a 2.5 second start at 60 fps stops after about 150 frames.
        /// </summary>
        public void deal()
        {
            if (null == _m_wnd)
            {
                return;
            }
            if (_m_iOpSerialize != _m_wnd.opSerialize)
            {
                return;
            }
            _m_fStartTime -= Time.unscaledDeltaTime;
            if (_m_fStartTime < 0f)
            {
                return;
            }
            // Updates the shared instance rather than _m_wnd; they are the same object when the
            // task was built from instance.
            instance.remainingTimeChg(_m_fStartTime);
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }

    /// <summary>
    /// 时间文本初始化颜色
    /// </summary>
    private Color origTimeTextColor;

    protected WCGGGUIWndBuyCard()
        : base(EALUIWndLayer.ADDITION)
    {

    }

    public static WCGGGUIWndBuyCard instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBuyCard();
            }
            return _g_instance;
        }
    }

    public int opSerialize
    {
        get { return _m_iOpSerialize; }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoBuyCard.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoBuyCard.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    #region WndHandle
    /// <summary>
    /// Registering on each show and unregistering on hide keeps number-change messages away from a
    /// hidden dialog; each show starts the selection at one piece.
    /// </summary>
    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.ON_SELECT_NUM_CHANGE, _onSelectNumChg);
        curbuy = 1;
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_SELECT_NUM_CHANGE, _onSelectNumChg);
    }

    protected override void _onReset()
    {
        if (null != _m_wCardChipWnd)
        {
            _m_wCardChipWnd.resetWnd();
        }
        if (null != _m_wSelectNumWnd)
        {
            _m_wSelectNumWnd.resetWnd();
        }
        if (null != _m_wResItemList)
        {

            for (int i = 0; i < _m_wResItemList.Count; ++i)
            {
                tempResWnd = _m_wResItemList[i];
                if (null == tempResWnd)
                {
                    continue;
                }
                tempResWnd.resetWnd();
            }
        }
        // 剥夺_m_iOpSerialize的自增权利
        _m_iOpSerialize++;


    }

    protected override void _onDiscard()
    {
        if (null != _m_wCardChipWnd)
        {
            _m_wCardChipWnd.discard();
        }
        _m_wCardChipWnd = null;
        if (null != _m_wSelectNumWnd)
        {
            _m_wSelectNumWnd.discard();
        }
        _m_wSelectNumWnd = null;
        if (null != _m_wResItemList)
        {

            for (int i = 0; i < _m_wResItemList.Count; ++i)
            {
                tempResWnd = _m_wResItemList[i];
                if (null == tempResWnd)
                {
                    continue;
                }
                tempResWnd.discard();
            }
            _m_wResItemList.Clear();
        }
        _m_iOpSerialize ++;
    }

    /// <summary>
    /// Builds only the sub-windows whose mono parts exist, leaving the others null, and creates
    /// _m_wResItemList even when monoResDataList is null. The label's starting colour is saved so
    /// that remainingTimeChg can restore it.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.monoCardChip)
        {
            _m_wCardChipWnd = new WCGGGUIWndCardAtlasItem(wnd.monoCardChip);
        }
        if (null != wnd.monoSelectNun)
        {
            _m_wSelectNumWnd = new WCGGGUIWndCommonSelectNum(wnd.monoSelectNun);
        }
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.btnBkClose, _onClickBkCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.btnBuyUseGem, _onClickBuyUseGemBtn);
        ALUGUICommon.combineBtnClick(wnd.btnBuyUseCardCoin, _onClickBuyUseCardCoinBtn);
        _m_wResItemList = new List<WCGGGUIWndCommonResItem>();
        if (null != wnd.monoResDataList)
        {
            for (int i = 0; i < wnd.monoResDataList.Count; ++i)
            {
                _m_wResItemList.Add(new WCGGGUIWndCommonResItem(wnd.monoResDataList[i]));
            }
        }
        if (null != wnd.txtLeftResetTime)
        {
            origTimeTextColor = wnd.txtLeftResetTime.color;
        }
    }

    /// <summary>
    /// Draws whole seconds (12.7 shows as 12), in the original colour above 3600 seconds and in red
    /// at or below it; zero or a negative time clears the label.
    /// </summary>
    public void remainingTimeChg(float _lefeTime)
    {
        if (null == wnd)
        {
            return;
        }
        int _intLeftTime = Mathf.FloorToInt(_lefeTime);
        if (_m_iShowTimes == _lefeTime)
        {
            return;
        }
        _m_iShowTimes = _intLeftTime;
        if (_lefeTime > 0f)
        {
            ALUGUICommon.setLabelTxt(wnd.txtLeftResetTime, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*left_reset_time_second", _intLeftTime));
            if (_lefeTime > 3600f)
            {
                ALUGUICommon.setUIObjColor(wnd.txtLeftResetTime, origTimeTextColor);
            }
            else
            {
                ALUGUICommon.setUIObjColor(wnd.txtLeftResetTime, Color.red);
            }
        }
        else
        {
            ALUGUICommon.setLabelTxt(wnd.txtLeftResetTime, string.Empty);
        }
    }
    #endregion
    /// <summary>
    /// The card whose chips the dialog sells.
    /// </summary>
    public void setActorRef(WCGActorRefObj _actorRef)
    {
        // Stored before the preview and the price refresh, which both read it; the chip preview is
        // given the level-1 info.
        _m_arActorRef = _actorRef;
        if (null != _m_wCardChipWnd)
        {
            _m_wCardChipWnd.setActorRef(_actorRef, _actorRef.GetLevelInfo(1));
        }
        _showBuyInfo();
    }

    /// <summary>
    /// Needs setActorRef to have run first; returns without changing anything if the card has no
    /// info.
    /// </summary>
    private void _showBuyInfo()
    {
        WCGCardInfo _cardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo((int)_m_arActorRef.id);
        if (null == _cardInfo)
        {
            return;
        }

        // 可购买数量
        buyMax = Mathf.Max(0, _cardInfo.chipCombineNum - _cardInfo.chipNum);
        // With 50 chips needed and 47 owned the selector allows 3; with 55 owned, Max clamps the
        // limit to 0 rather than letting it go negative.
        _m_wSelectNumWnd.setSelectNumWnd(buyMax, curbuy);
        ALUGUICommon.setLabelTxt(wnd.txtHasNum, string.Format("{0}/{1}", _cardInfo.chipNum, _cardInfo.chipCombineNum));
        
        // Prices begin at the row that follows the purchases already counted in dailyBroughtNum.
        calcCurrencyCost(curbuy, null == _cardInfo ? 0 : _cardInfo.dailyBroughtNum, out gemCost, out cardCoinCost);
        // Each resource item shows the cost in its own currency, with a text colour that reflects
        // whether the player can afford it.
        for (int i = 0; i < _m_wResItemList.Count; ++i)
        {
            tempResWnd = _m_wResItemList[i];
            if (null == tempResWnd)
            {
                continue;
            }
            if (tempResWnd.resType == EWCGCurrency.GEM)
            {
                tempResWnd.setResItemNum(gemCost.ToString());
                tempResWnd.refreshTextColor(WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(EWCGCurrency.GEM, gemCost, false));
            }
            else if (tempResWnd.resType == EWCGCurrency.CARD_COIN)
            {
                tempResWnd.setResItemNum(cardCoinCost.ToString());
                tempResWnd.refreshTextColor(WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(EWCGCurrency.CARD_COIN, cardCoinCost, false));
            }
        }
    }

    /// <summary>
    /// 计算花费数量
    /// </summary>
    /// <param name="_buyCount">要买的数量</param>
    /// <param name="_dailyBroughtNum">已购买的次数</param>
    /// <param name="_gemCost">花费钻石数量</param>
    /// <param name="_cardCoinCost">花费卡币数量</param>
    private void calcCurrencyCost(int _buyCount, int _dailyBroughtNum, out long _gemCost, out long _cardCoinCost)
    {
        // The only caller passes the gemCost and cardCoinCost fields as these out arguments, so
        // this reset clears the same totals that the loop adds to.
        _gemCost = _cardCoinCost = 0;
        WCGActorQualityRefObj _quality = WCGSingleton<WCGRefCoreMgr>.instance.actorQualityMap.getRef((int)_m_arActorRef.quality);
        // Without quality data both costs stay zero.
        if (null == _quality)
        {
            Debug.LogError("找不到品质为: " + _m_arActorRef.quality + " 的WCGActorQualityRefObj的数据,");
            return;
        }
        WCGPriceRefObj _priceRef = null;
        for (int i = 0; i < curbuy; ++i)
        {
            _priceRef = WCGSingleton<WCGRefCoreMgr>.instance.priceMap.getRef(i + _dailyBroughtNum);
            if (null == _priceRef)
            {
                continue;
            }
            gemCost += _priceRef.buy_chip_by_gem * _quality.buy_chip_factor / 10000;
            cardCoinCost += _priceRef.buy_chip_by_coin * _quality.buy_chip_factor / 10000;
        }
    }
    #region ClickHandle
    private void _onClickCloseBtn(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyCard>.instance.quitScene();
    }

    private void _onClickBkCloseBtn(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyCard>.instance.quitScene();
    }

    /// <summary>
    /// Checks the total from the last _showBuyInfo. On a shortfall it shows a notice and keeps the
    /// dialog open; otherwise it sends the request with the gem flag set to true and closes the
    /// dialog.
    /// </summary>
    private void _onClickBuyUseGemBtn(GameObject _go)
    {
        if (null == _m_arActorRef)
        {
            return;
        }
        if (!WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(EWCGCurrency.GEM, gemCost, false))
        {
            //钻石不足
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*gem_not_enough"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), () =>
            {
            });
            return;
        }
        WCGSingleton<WCGCardInfoMgr>.instance.reqBuyCardChip((int)_m_arActorRef.id, curbuy, true);
        _onClickCloseBtn(null);
    }

    /// <summary>
    /// Same flow as the gem button, but pays with card coins by passing false to reqBuyCardChip.
    /// </summary>
    private void _onClickBuyUseCardCoinBtn(GameObject _go)
    {
        if (null == _m_arActorRef)
        {
            return;
        }
        if (!WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(EWCGCurrency.CARD_COIN, cardCoinCost, false))
        {
            //卡币不足
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*card_chip_not_enough"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        WCGSingleton<WCGCardInfoMgr>.instance.reqBuyCardChip((int)_m_arActorRef.id, curbuy, false);
        _onClickCloseBtn(null);
    }
    #endregion
    #region MSG
    /// <summary>
    /// The first argument is the selected count and must be an int for the cast; the costs are
    /// recomputed at once.
    /// </summary>
    private void _onSelectNumChg(params object[] _objs)
    {
        curbuy = (int)_objs[0];
        _showBuyInfo();
    }
    #endregion
}
