/*
 * Drives a card detail window. setCardInfo fills it from a WCGCardInfo: labels, race background,
 * actor preview, the hero skill or building link, detail tabs, chip progress and state widgets.
 * The left/right buttons, broadcast handlers and tab clicks all lead back to setCardInfo or its
 * helpers. Widget wrappers are built in _onWndInitDone, reset for reuse in _onReset and dropped in
 * _onDiscard. While a card is upgrading, an UPDATE callback counts down to an end moment on
 * Time.realtimeSinceStartup and redraws the time and speed-up price once per second, while chip
 * counts animate from showCardChipNum toward nowChipNum.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Window on the ADDITION layer backed by WCGGGUIMonoCardInfo; one shared instance serves every
/// card shown, so the fields always describe whichever card was set last.
/// </summary>
public class WCGGGUIWndCardInfo : _ATALBasicUIWnd<WCGGGUIMonoCardInfo>
{
    /// <summary>
    /// Seconds left in the upgrade countdown on the latest frame, and the value last drawn; the
    /// label and price refresh only when these differ, that is once per whole second.
    /// </summary>
    private long curTime;
    private long lastTime;
    /// <summary>
    /// Starts true so _update does nothing until _changeCountDownTime clears it; set back to true
    /// when the countdown reaches zero.
    /// </summary>
    private bool isStopTime = true;
    /// <summary>
    /// End of the upgrade in whole seconds on the Time.realtimeSinceStartup clock, since _update
    /// subtracts the current reading from it.
    /// </summary>
    private long _m_lCountdownTime;
    private List<WCGGGUIWndCardInfoTabItem> _m_lTabList;
    private WCGGGUIWndBodyActorItem _m_wActorSubWnd;
    private WCGGGUIWndCommonActorGridItem _m_wBuildingWnd;
    private WCGGGUIWndCardPropertyGrid _m_wPropertySubWnd;
    private WCGGGUIWndCardTalentGrid _m_wTalentSubWnd;
    private List<WCGGGUIWndCommonResItem> _m_wResItemList;
    /// <summary>
    /// State whose widgets are on screen now; _setStateShow hides this state's widgets before
    /// showing the next, so it has to match what is actually displayed.
    /// </summary>
    private EWCGCradItemState _m_eCurItemState;
    private WCGGuiWndSprite _m_wSkillIconWnd;
    private WCGGuiWndTexture _m_wRaceBgWnd;
    /// <summary>
    /// Tab chosen by the user or auto-selected; null until the first setCardInfo clicks a tab, then
    /// kept across card switches so the same tab stays open.
    /// </summary>
    private WCGGGUIWndCardInfoTabItem _m_wSelectTabItem;
    private WCGCardInfo _m_ciCardInfo;
    private List<WCGCardInfo> _m_lRaceArmsList;
    /// <summary>
    /// Chip count currently drawn on the progress bar; it trails nowChipNum while an animation
    /// runs.
    /// </summary>
    private int showCardChipNum;
    /// <summary>
    /// Latest chip count known for the card, the target the bar animates toward.
    /// </summary>
    private int nowChipNum;
    private long _m_lSerialize;
    /// <summary>
    /// Scratch slots reused by the loops below in place of locals; they hold only the item of the
    /// current iteration.
    /// </summary>
    private WCGGGUIWndCardInfoTabItem tempTabItem;
    private WCGGGUIWndCommonResItem tempResWnd;
    private WCGGuiWndSprite _m_wResIcon;
    private priceInfo _m_aRrice;
    /// <summary>
    /// Starting color of the price label, captured at init and restored whenever the speed-up cost
    /// is affordable.
    /// </summary>
    private Color _m_cRefColor;
    #region _ATALBasicUIWnd functions
    /// <summary>
    /// Protected so callers go through instance; every window of this class sits on the ADDITION
    /// layer.
    /// </summary>
    protected WCGGGUIWndCardInfo()
        : base(EALUIWndLayer.ADDITION)
    {

    }

    public static WCGGGUIWndCardInfo instance
    {
        get
        {
            // Builds the window only if the static slot is null; otherwise each call returns the
            // same object.
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndCardInfo();
            }
            return _g_instance;
        }
    }
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCardInfo.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCardInfo.objName; }
    }
    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }
    protected override void _onShowWnd()
    {
        // Subscriptions live only while the window is visible, and _onHideWnd must remove exactly
        // these; a second += without a -= would run _onPlayerResChg twice per change.
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, new BroadcastCallBack(_onCardChipNumChg));
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_UNLOCK, new BroadcastCallBack(_onCardUnlock));
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, new BroadcastCallBack(_onCardStateChg));
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _onPlayerResChg;
    }
    protected override void _onHideWnd()
    {
        // Each new BroadcastCallBack equals the registered one, as C# delegates compare by target
        // and method.
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, new BroadcastCallBack(_onCardChipNumChg));
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_UNLOCK, new BroadcastCallBack(_onCardUnlock));
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, new BroadcastCallBack(_onCardStateChg));
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _onPlayerResChg;
    }
    protected override void _onReset()
    {
        // Clears sub-windows and textures but keeps every wrapper object, so the next show reuses
        // them without another _onWndInitDone.
        if (null != _m_wActorSubWnd)
        {
            _m_wActorSubWnd.resetWnd();
        }

        if (null != _m_wBuildingWnd)
        {
            _m_wBuildingWnd.resetWnd();
        }

        if (null != _m_lTabList)
        {
            for (int i = 0; i < _m_lTabList.Count; i++)
            {
                tempTabItem = _m_lTabList[i];
                if (null == tempTabItem)
                {
                    continue;
                }
                tempTabItem.resetWnd();
            }
        }

        if (null != _m_wPropertySubWnd)
        {
            _m_wPropertySubWnd.resetWnd();
        }

        if (null != _m_wTalentSubWnd)
        {
            _m_wTalentSubWnd.resetWnd();
        }
        if (null != _m_wSkillIconWnd)
        {
            _m_wSkillIconWnd.discardTexture();
        }

        if (null != _m_wRaceBgWnd)
        {
            _m_wRaceBgWnd.discardTexture();
        }

        if (null != _m_wResItemList)
        {
            for (int i = 0; i < _m_wResItemList.Count; i++)
            {
                tempResWnd = _m_wResItemList[i];
                if (null == tempResWnd)
                {
                    continue;
                }
                tempResWnd.resetWnd();
            }
        }

        // Only emptied here; _onDiscard also drops the list.
        if (null != _m_lRaceArmsList)
        {
            _m_lRaceArmsList.Clear();
        }
        if (null != _m_wResIcon)
        {
            _m_wResIcon.discardShowTexture();
        }
    }

    protected override void _onDiscard()
    {
        // The countdown goes with the window; a card shown upgrading again starts it anew.
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, new BroadcastCallBack(_update));
        // Sub-windows are released and their fields nulled, so the null checks elsewhere skip them
        // until _onWndInitDone builds new wrappers.
        if (null != _m_wActorSubWnd)
        {
            _m_wActorSubWnd.discard();
        }
        _m_wActorSubWnd = null;

        if (null != _m_wBuildingWnd)
        {
            _m_wBuildingWnd.resetWnd();
        }
        _m_wBuildingWnd = null;

        if (null != _m_lTabList)
        {
            for (int i = 0; i < _m_lTabList.Count; i++)
            {
                tempTabItem = _m_lTabList[i];
                if (null == tempTabItem)
                {
                    continue;
                }

                tempTabItem.discard();
            }
            // Emptied so a later _onWndInitDone, which keeps an existing list, adds fresh tabs
            // without duplicates.
            _m_lTabList.Clear();
        }

        if (null != _m_wPropertySubWnd)
        {
            _m_wPropertySubWnd.discard();
        }
        _m_wPropertySubWnd = null;

        if (null != _m_wTalentSubWnd)
        {
            _m_wTalentSubWnd.discard();
        }
        _m_wTalentSubWnd = null;

        if (null != _m_wSkillIconWnd)
        {
            _m_wSkillIconWnd.discard();
        }
        _m_wSkillIconWnd = null;

        if (null != _m_wRaceBgWnd)
        {
            _m_wRaceBgWnd.discard();
        }
        _m_wRaceBgWnd = null;

        if (null != _m_wResItemList)
        {
            for (int i = 0; i < _m_wResItemList.Count; i++)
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

        if (null != _m_lRaceArmsList)
        {
            _m_lRaceArmsList.Clear();
        }
        _m_lRaceArmsList = null;

        if (null != _m_wResIcon)
        {
            _m_wResIcon.discardShowTexture();
        }
        _m_wResIcon = null;
    }

    protected override void _onWndInitDone()
    {
        // Without the UI object nothing can be bound, and all wrappers stay null.
        if (null == wnd)
        {
            return;
        }
        // Each button is bound to its handler here; the handlers act on whatever _m_ciCardInfo
        // holds at click time.
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.btnViewMore, _onClickViewMoreBtn);
        ALUGUICommon.combineBtnClick(wnd.btnActiveSkill, _onClickActiveSkillBtn);
        ALUGUICommon.combineBtnClick(wnd.btnBuilding, _onClickBuildingBtn);
        ALUGUICommon.combineBtnClick(wnd.btnCombineCard, _onClickCombineCardBtn);
        ALUGUICommon.combineBtnClick(wnd.btnLeft, _onClickLeftBtn);
        ALUGUICommon.combineBtnClick(wnd.btnRight, _onClickRightBtn);
        ALUGUICommon.combineBtnClick(wnd.UpQueueDetailBtn, _onClickUpQueueDetailBtn);

        ALUGUICommon.combineBtnClick(wnd.btnUpgradeCrad, _onClickCardUpGrade);
        ALUGUICommon.combineBtnClick(wnd.speedUpBtn, _onClickSpeedUpBtn);
        ALUGUICommon.combineBtnClick(wnd.rectAddChipButton, _onClickAddChipBtn);

        // Optional widgets are wrapped only when the prefab has them, which is why the rest of the
        // class null-checks these fields.
        if (null != wnd.imgActiveSkill)
        {
            _m_wSkillIconWnd = new WCGGuiWndSprite(wnd.imgActiveSkill);
        }

        if (null != wnd.cardInfoBg)
        {
            _m_wRaceBgWnd = new WCGGuiWndTexture(wnd.cardInfoBg);
        }

        if (null != wnd.monoBaseActorItem)
        {
            _m_wActorSubWnd = new WCGGGUIWndBodyActorItem(wnd.monoBaseActorItem);
        }

        if (null != wnd.monoBuildItem)
        {
            _m_wBuildingWnd = new WCGGGUIWndCommonActorGridItem(wnd.monoBuildItem);
        }

        if (null != wnd.monoPropertyGrid)
        {
            _m_wPropertySubWnd = new WCGGGUIWndCardPropertyGrid(wnd.monoPropertyGrid);
        }

        if (null != wnd.monoTalentGrid)
        {
            _m_wTalentSubWnd = new WCGGGUIWndCardTalentGrid(wnd.monoTalentGrid, EWCGGUIActorTalentUIType.CARD_DETAIL);
        }

        if (null == _m_lTabList)
        {
            _m_lTabList = new List<WCGGGUIWndCardInfoTabItem>();
        }

        if (null != wnd.detailTabMonoList)
        {
            WCGGGUIMonoCardInfoTabItem tempItem = null;
            for (int i = 0; i < wnd.detailTabMonoList.Count; i++)
            {
                tempItem = wnd.detailTabMonoList[i];
                if (null == tempItem)
                {
                    continue;
                }

                // Tabs start unselected; a click on any of them reaches _onTabSelect through
                // clickDelegate.
                tempTabItem = new WCGGGUIWndCardInfoTabItem(tempItem);
                tempTabItem.setSelected(false);
                tempTabItem.clickDelegate += _onTabSelect;
                _m_lTabList.Add(tempTabItem);
            }
        }

        // One resource item per entry of monoResDataList; showPlayerRes fills each from its
        // resType.
        _m_wResItemList = new List<WCGGGUIWndCommonResItem>();
        if (null != wnd.monoResDataList)
        {
            for (int i = 0; i < wnd.monoResDataList.Count; i++)
            {
                _m_wResItemList.Add(new WCGGGUIWndCommonResItem(wnd.monoResDataList[i]));
            }
        }
        // No tab chosen yet, so the next setCardInfo clicks the first visible tab.
        _m_wSelectTabItem = null;

        _m_lRaceArmsList = new List<WCGCardInfo>();
        _m_eCurItemState = EWCGCradItemState.NONE;
        if (wnd.resImage != null)
        {
            _m_wResIcon = new WCGGuiWndSprite(wnd.resImage);
        }

        if (wnd.priceText != null)
        {
            // Saved before _refreshResCost can turn the label red.
            _m_cRefColor = wnd.priceText.color;
        }

        // Fetches the NONE info as both old and new state: it is hidden, then shown again, and the
        // state stays NONE.
        _setStateShow(_m_eCurItemState);
    }
    private void _refreshResCost()
    {
        // The cost is shown only for a card in WHOLE_CARD_ON_CARD_UP; in any other state the label
        // keeps its old content.
        if (_m_ciCardInfo == null || _m_eCurItemState != EWCGCradItemState.WHOLE_CARD_ON_CARD_UP)
        {
            return;
        }

        _m_aRrice = WCGSingleton<WCGCardInfoMgr>.instance.getSpeedUpCost(_m_ciCardInfo);
        if (_m_aRrice == null || _m_aRrice.priceInfoObj == null)
        {
            return;
        }

        if (_m_wResIcon != null)
        {
            _m_wResIcon.setTexture(_m_aRrice.priceInfoObj.resIcon);
        }
        // Total cost is unit amount times count; unit num 10 and count 3 display 30.
        ALUGUICommon.setLabelTxt(wnd.priceText, _m_aRrice.priceInfoObj.num * _m_aRrice.num);
        if (wnd.priceText != null)
        {
            // Red marks a price the player cannot afford: unit num times count, as the purchase
            // confirmation checks.
            wnd.priceText.color = WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough((EWCGCurrency)_m_aRrice.priceInfoObj.subId, _m_aRrice.priceInfoObj.num * _m_aRrice.num, false) ? _m_cRefColor : Color.red;
        }
    }

    private void _changeCountDownTime(long _countDownTiem)
    {
        // Stores the end moment and restarts the countdown; the next UPDATE computes the remaining
        // seconds from it.
        _m_lCountdownTime = _countDownTiem;
        isStopTime = false;
        // cardStateRefresh calls this on every setCardInfo while the card is upgrading; the callback
        // is unregistered when the countdown reaches zero or the window is discarded.
        WinMsg.RegisterMsg(WinMsgType.UPDATE, new BroadcastCallBack(_update));
    }

    private void _update(object[] _objs)
    {
        if (isStopTime)
        {
            return;
        }

        // Remaining seconds are the end moment minus the truncated clock reading: end 5000 and
        // realtimeSinceStartup 1400.7 give 5000 - 1400 = 3600.
        curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;
        // At zero or below the countdown stops and the frame callback is removed; the label keeps
        // its last drawn value.
        if (curTime <= 0)
        {
            isStopTime = true;
            WinMsg.UnregisterMsg(WinMsgType.UPDATE, new BroadcastCallBack(_update));
            return;
        }
        // Frames within the same second produce the same curTime, so the label and price update
        // only when the second changes.
        if (curTime != lastTime)
        {
            lastTime = curTime;
            _setCountdownTimeView(lastTime);
            _refreshResCost();
        }
    }

    private void _setCardUpQueueView()
    {
        if (wnd == null || wnd.cardUpQueueNum == null)
        {
            return;
        }

        // Shows the number of cards in the upgrade state over the player value CARD_UPQUEUE_COUNT,
        // for example "2/3".
        ALUGUICommon.setLabelTxt(wnd.cardUpQueueNum, string.Format("{0}/{1}", WCGSingleton<WCGCardInfoMgr>.instance.getAllOnCardUpStateCardCount(), WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.CARD_UPQUEUE_COUNT]));
    }

    private void _setCountdownTimeView(long _time)
    {
        if (null == wnd || _time <= 0)
        {
            return;
        }
        // Formats seconds as hours, minutes and seconds: 3725 gives 01:02:05. Hours above 99 print
        // with more digits, since D2 sets only a minimum width.
        ALUGUICommon.setLabelTxt(wnd.onCardUpTimeText, string.Format("{0:D2}:{1:D2}:{2:D2}", _time / 3600, _time % 3600 / 60, _time % 60));
    }
    #endregion
    /// <summary>
    /// 打开特性属性详情界面 of the shown card, when it is card _cardId.
    /// </summary>
    public void openRestrainAttack(long _cardId, EWCGActorPanelPropertyType _actorPanelProType)
    {
        // Also ignored when the property grid was not built at init.
        if (_m_ciCardInfo == null || _m_ciCardInfo.cardId != _cardId || _m_wPropertySubWnd == null)
        {
            return;
        }
        _m_wPropertySubWnd.openRestrainAttack(_actorPanelProType);
    }

    public void refreshCard(WCGCardInfo _cardInfo)
    {
        // A card without an actorRef cannot be drawn, so the window is reset instead.
        if (_cardInfo == null || _cardInfo.actorRef == null)
        {
            resetWnd();
            return;
        }
        setCardInfo(_cardInfo);
    }

    public void setCardInfo(WCGCardInfo _cardInfo)
    {
        // Fills the whole window for one card and reads actorRef without checks, so callers other
        // than refreshCard must pass a card that has one.
        showPlayerRes();
        _m_ciCardInfo = _cardInfo;
        ALUGUICommon.setLabelTxt(wnd.txtName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_ciCardInfo.actorRef.name));
        ALUGUICommon.setLabelTxt(wnd.txtType, _m_ciCardInfo.actorRef.getActorTypeName());
        ALUGUICommon.setLabelTxt(wnd.txtQuality, _m_ciCardInfo.actorRef.getActorQuality());
        ALUGUICommon.setLabelTxt(wnd.txtCardInfoLocation, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_ciCardInfo.actorRef.card_info_location));
        ALUGUICommon.setLabelTxt(wnd.txtDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_ciCardInfo.actorRef.introduce));
        ALUGUICommon.setLabelTxt(wnd.levelText, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _m_ciCardInfo.cardLevel));

        // The race label comes from actorRef.raceId, while the background below uses the card's
        // own raceId.
        WCGRaceRefObj _refRaceObj = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_m_ciCardInfo.actorRef.raceId);
        if (_refRaceObj != null)
        {
            ALUGUICommon.setLabelTxt(wnd.txtRace, _refRaceObj != null ? WCGSingleton<WCGTextTranslate>.instance.getLanguage(_refRaceObj.race_name) : string.Empty);
        }

        if (_m_wRaceBgWnd != null)
        {
            WCGRaceRefObj _raceObj = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_cardInfo.raceId);
            if (_raceObj != null)
            {
                _m_wRaceBgWnd.showWnd();
                _m_wRaceBgWnd.setTexture(_raceObj.tex_cardinfo_bg);
            }
        }

        if (null != _m_wActorSubWnd)
        {
            _m_wActorSubWnd.showWnd();
            _m_wActorSubWnd.setActorRef(_m_ciCardInfo.actorRef, _m_ciCardInfo.actorLevel);
        }

        // Heroes show their active skill and hide the building link; every other actor type hides
        // the skill and shows the building it requires, if any.
        if (_m_ciCardInfo.actorRef.actor_type == EWCGActorType.HERO)
        {
            ALUGUICommon.setGameObjEnable(wnd.building, false);
            _setActiveSkillIcon();
        }
        else
        {
            ALUGUICommon.setGameObjEnable(wnd.activeSkill, false);
            _setBuildingIcon();
        }

        for (int i = 0; i < _m_lTabList.Count; i++)
        {
            tempTabItem = _m_lTabList[i];
            if (tempTabItem == null)
            {
                continue;
            }
            // Building cards hide the SKILL tab by scaling it to zero rather than disabling it.
            if (_m_ciCardInfo.actorRef.actor_type == EWCGActorType.BUILDING
                && tempTabItem.wnd.tabType == UEWCGUICardDetailTabEnum.SKILL)
            {
                ALUGUICommon.setUIObjScale(tempTabItem.wnd.tabRect, Vector2.zero);
            }
            else
            {
                ALUGUICommon.setUIObjScale(tempTabItem.wnd.tabRect, Vector2.one);
                // With no tab chosen yet, the tab is clicked in code so the usual selection path
                // runs; otherwise the kept tab's content is redrawn for the new card.
                if (_m_wSelectTabItem == null)
                {
                    tempTabItem.clickSelectButton();
                }
                else
                {
                    _showTalentAndProperty(_m_wSelectTabItem.wnd.tabType);
                }
            }
        }

        // These last steps depend on _m_ciCardInfo already being the new card: price, chip
        // progress, state widgets and upgrade-queue count.
        _refreshResCost();

        _showCardAtlas(_m_ciCardInfo.cardId);
        cardStateRefresh(_m_ciCardInfo);
        _setCardUpQueueView();
    }

    public void cardStateRefresh(WCGCardInfo _m_ciCardInfo)
    {
        // The parameter has the same name as the field and hides it, so this method reads only the
        // card passed in and does not change the field.
        if (_m_ciCardInfo == null)
        {
            return;
        }
        // An upgrading card restarts the countdown from its CountDownTime on every refresh, even
        // when its state is unchanged.
        if (_m_ciCardInfo.CardState == EWCGCradItemState.WHOLE_CARD_ON_CARD_UP)
        {
            _changeCountDownTime(_m_ciCardInfo.CountDownTime);
        }

        // State widgets are swapped only on a real change, so repeated refreshes leave them alone.
        if (_m_eCurItemState != _m_ciCardInfo.CardState)
        {
            _setStateShow(_m_ciCardInfo.CardState);
        }
    }

    private void _setStateShow(EWCGCradItemState _state)
    {
        if (null == wnd)
        {
            return;
        }
        // The old state's widgets are hidden before the new state's are shown, so an object listed
        // under both ends enabled. The state is recorded last so the next call hides the right
        // set.
        WCGGGUIMonoCardInfoItemStateInfo _oldStateInfo = wnd.getCardItemStateInfo(_m_eCurItemState);
        WCGGGUIMonoCardInfoItemStateInfo _newStateInfo = wnd.getCardItemStateInfo(_state);
        _hideStateInfo(_oldStateInfo);
        _showStateInfo(_newStateInfo);
        _m_eCurItemState = _state;
    }
    #region stateRange info
    protected void _showStateInfo(WCGGGUIMonoCardInfoItemStateInfo _stateInfo)
    {
        if (_stateInfo == null)
        {
            return;
        }

        // Each enableGo object is switched on and each grayList image grayed; _hideStateInfo
        // undoes both for the same info.
        for (int i = 0; i < _stateInfo.enableGo.Count; i++)
        {
            ALUGUICommon.setGameObjEnable(_stateInfo.enableGo[i]);
        }
        for (int i = 0; i < _stateInfo.grayList.Count; i++)
        {
            WCGGameCommonInfo.grayImage(_stateInfo.grayList[i]);
        }

    }

    protected void _hideStateInfo(WCGGGUIMonoCardInfoItemStateInfo _stateInfo)
    {
        if (_stateInfo == null)
        {
            return;
        }

        for (int i = 0; i < _stateInfo.enableGo.Count; i++)
        {
            ALUGUICommon.setGameObjDisable(_stateInfo.enableGo[i]);
        }
        for (int i = 0; i < _stateInfo.grayList.Count; i++)
        {
            WCGGameCommonInfo.disgrayImage(_stateInfo.grayList[i]);
        }
    }
    #endregion
    //解锁部分
    private void _showCardAtlas(long _cardId)
    {
        // Refreshes the combine button, remaining uses and chip bar, but only for the card on
        // screen, since _onCardUnlock passes the id of whatever card was unlocked.
        if (_m_ciCardInfo == null || _m_ciCardInfo.cardId != _cardId)
        {
            return;
        }
        ALUGUICommon.setButtonEnable(wnd.btnCombineCard, _m_ciCardInfo.isCanCombine);
        ALUGUICommon.setLabelTxt(wnd.txtLeftUseTimes, _m_ciCardInfo.canUseNum);
        // Both counts get the same value, so the bar jumps straight to it without animation.
        showCardChipNum = nowChipNum = _m_ciCardInfo.chipNum;

        _updateCardChipProgress(null);
    }

    private void _updateCardChipProgress(Action _doneDelegate)
    {
        // Nothing is drawn while the window is hidden or not built.
        if (null == wnd || !isShow)
        {
            return;
        }
        if (_m_ciCardInfo == null)
        {
            return;
        }
        // Equal counts leave nothing to animate, so the bar is set directly.
        if (showCardChipNum == nowChipNum)
        {
            _setCardChipPorgress(showCardChipNum);
        }
        else
        {
            // Otherwise a lerp task moves the shown count from showCardChipNum to nowChipNum with
            // 0.5f. The first lambda reports whether the window is gone or hidden, and each int
            // step is written back to showCardChipNum, so a later change starts from where the bar
            // stands.
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskLerpValueByTime(() =>
            {
                return null == wnd || !isShow;
            },
            _m_lSerialize,
            showCardChipNum,
            nowChipNum,
            0.5f,
            (int nowNum) =>
            {
                showCardChipNum = nowNum;
                _setCardChipPorgress(showCardChipNum);
            },
            () =>
            {
                return _m_lSerialize;
            },
            _doneDelegate));
        }
    }

    public void _setCardChipPorgress(int _chipNum)
    {
        // Without an upgrade reference for the current level there is nothing to measure against.
        if (_m_ciCardInfo == null || _m_ciCardInfo.cardUpRef == null)
        {
            return;
        }
        // No next level means the card is at its top level, shown as a full bar and the max text.
        if (_m_ciCardInfo.nextLevelCardUpRef == null)
        {
            ALUGUICommon.setSliderScale(wnd.sldChipProgress, 1);
            ALUGUICommon.setLabelTxt(wnd.txtChipProgress, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*card_up_max"));
        }
        else
        {
            // Locked cards count toward chipCombineNum and unlocked ones toward the level's
            // chip_num. With 30 chips against 50, the bar is at 0.6 and the label reads 30/50.
            ALUGUICommon.setSliderScale(wnd.sldChipProgress, ((float)_chipNum / (_m_ciCardInfo.isUnlocked ? _m_ciCardInfo.cardUpRef.chip_num : _m_ciCardInfo.chipCombineNum)));
            ALUGUICommon.setLabelTxt(wnd.txtChipProgress, string.Format("{0}/{1}", _chipNum, _m_ciCardInfo.isUnlocked ? _m_ciCardInfo.cardUpRef.chip_num : _m_ciCardInfo.chipCombineNum));
        }
    }

    private void showPlayerRes()
    {
        // Fills every resource item with the player's current amount of its resType; runs on each
        // card set and on every currency change.
        for (int i = 0; i < _m_wResItemList.Count; i++)
        {
            tempResWnd = _m_wResItemList[i];
            tempResWnd.setItem(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(tempResWnd.resType));
        }
    }

    private void _setActiveSkillIcon()
    {
        // Needs the skill sprite and the level data; without them the skill area is left as it is.
        if (_m_wSkillIconWnd == null || _m_ciCardInfo == null || _m_ciCardInfo.actorLevel == null)
        {
            return;
        }
        WCGSkillRefObj _skillRef = WCGSingleton<WCGRefCoreMgr>.instance.skillMap.getRef(_m_ciCardInfo.actorLevel.activeSkillId);
        // The skill area is shown only when the level's activeSkillId resolves to a skill
        // reference.
        ALUGUICommon.setGameObjEnable(wnd.activeSkill, !(null == _skillRef));
        if (_skillRef != null)
        {
            _m_wSkillIconWnd.showWnd();
            _m_wSkillIconWnd.setTexture(_skillRef.icon);
            ALUGUICommon.setLabelTxt(wnd.txtActiveSkill, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_skillRef.name));
        }
    }

    private void _setBuildingIcon()
    {
        // The building a non-hero needs is read from its level data; with no link or no matching
        // actor reference, the building area is hidden.
        WCGLinkActor refCardInfo = _m_ciCardInfo.actorLevel.condition_actor;

        if (refCardInfo == null)
        {
            ALUGUICommon.setGameObjEnable(wnd.building, false);
            return;
        }

        WCGActorRefObj refActorInfo = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(refCardInfo.Id);
        if (refActorInfo == null)
        {
            ALUGUICommon.setGameObjEnable(wnd.building, false);
            return;
        }

        ALUGUICommon.setGameObjEnable(wnd.building, true);

        if (_m_wBuildingWnd != null)
        {
            // A temporary card built from the reference and the required level feeds the building
            // preview.
            _m_wBuildingWnd.setActorRef(new WCGCardInfo(refActorInfo, refCardInfo.level));
        }

        ALUGUICommon.setLabelTxt(wnd.txtBuildingName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(refActorInfo.name));

    }

    private void _onTabSelect(WCGGGUIWndCardInfoTabItem _tabItemWnd)
    {
        // Clicking the tab that is already selected does nothing, so its content is not rebuilt.
        if (null == _tabItemWnd || _m_wSelectTabItem == _tabItemWnd)
        {
            return;
        }

        if (_m_wSelectTabItem != null)
        {
            _m_wSelectTabItem.setSelected(false);
        }

        _m_wSelectTabItem = _tabItemWnd;

        if (_m_wSelectTabItem != null)
        {
            _m_wSelectTabItem.setSelected(true);
            _showTalentAndProperty(_m_wSelectTabItem.wnd.tabType);
        }
    }

    private void _showTalentAndProperty(UEWCGUICardDetailTabEnum _type)
    {
        // Only ATTRIBUTES and SKILL are handled, and any other tab type changes nothing. Both
        // sub-windows are used without null checks.
        if (_type == UEWCGUICardDetailTabEnum.ATTRIBUTES)
        {
            _m_wTalentSubWnd.hideWnd();
            _m_wPropertySubWnd.showWnd();
            _m_wPropertySubWnd.setPropertyList(_m_ciCardInfo, (int)EWCGCardPropertyUIMode.CARD_INFO);
        }
        else if (_type == UEWCGUICardDetailTabEnum.SKILL)
        {
            _m_wPropertySubWnd.hideWnd();
            _m_wTalentSubWnd.showWnd();
            _m_wTalentSubWnd.setItemsList(_m_ciCardInfo.actorLevel);
        }
    }
    #region 点击事件
    private void _onClickCloseBtn(GameObject _go)
    {
        // Leaves the current state of the card-info addition scene.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.exitCurState();
    }

    private void _onClickViewMoreBtn(GameObject _go)
    {
        // Pushes a detail state for the shown card onto the same scene.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.enterNewState(new WCGGGUIAddSceneCardInfo.CardDetailState(_m_ciCardInfo));
    }

    private void _onClickActiveSkillBtn(GameObject _go)
    {
        // Looks the skill up again from the level data; an unknown skill id opens nothing.
        WCGSkillRefObj _skillRef = WCGSingleton<WCGRefCoreMgr>.instance.skillMap.getRef(_m_ciCardInfo.actorLevel.activeSkillId);
        if (_skillRef == null)
        {
            return;
        }
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.enterNewState(new WCGGGUIAddSceneCardInfo.HeroSkillDetailState(_skillRef));
    }

    private void _onClickBuildingBtn(GameObject _go)
    {
        // Opens building details for the shown card's actor at its card level.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.enterNewState(new WCGGGUIAddSceneCardInfo.BuildingDetailState(_m_ciCardInfo.actorRef, _m_ciCardInfo.cardLevel));
    }

    //加速冷却！
    private void _onClickSpeedUpBtn(GameObject _go)
    {
        // Speed-up applies to the card shown at click time.
        _speedUp(_m_ciCardInfo);
    }

    private void _speedUp(WCGCardInfo _cardInfo)
    {
        // The cost comes from the card manager; if it cannot be read, an error is logged and no
        // dialog opens.
        priceInfo price = WCGSingleton<WCGCardInfoMgr>.instance.getSpeedUpCost(_cardInfo);
        if (price == null || price.priceInfoObj == null)
        {
            Debug.LogError("get speedUp price error!");
            return;
        }

        // The confirm text gets the total cost and the currency name, translated from "#*" plus
        // the EWCGCurrency enum name.
        WCGPMesMgr.instance.showTwoBtnMes(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_purchase_cardup_speed_up"), price.priceInfoObj.num * price.num, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + (EWCGCurrency)(int)price.priceInfoObj.subId)),
                                     WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),
                                     null,
                                     WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*comfirm"),
                                     () =>
                                     {
                                         // Affordability is checked again when confirm is pressed,
                                         // since resources can change while the dialog is open.
                                         // Only then is the time-reduction request sent, for the
                                         // card captured when the dialog opened.
                                         if (!WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough((EWCGCurrency)(int)price.priceInfoObj.subId, price.priceInfoObj.num * price.num, false))
                                         {
                                             WCGGGUIWndCenterTips.instance.showTextInfo(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*not_enough"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + (EWCGCurrency)(int)price.priceInfoObj.subId)));
                                         }
                                         else
                                         {
                                             WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_004_AtlasOp.make_008_ReqReduceCardUpNeedTime(_cardInfo.cardId));
                                         }
                                     });
    }

    private void _goShopping(string _str)
    {
        // _str fills the go_go_shop_buy text. On confirm the card-info scene is quit and the shop
        // entered, with a callback that enters the main scene and registers its default view.
        WCGPMesMgr.instance.showTwoBtnMes(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*go_go_shop_buy"), _str),
                                     WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),
                                     null,
                                     WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*comfirm"),
                                     () =>
                                     {
                                         _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.quitScene();

                                         _ATWCGBasicUIScene<WCGGUISceneShop>.instance.EnterScene(() =>
                                         {
                                             _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                                             _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
                                         }
                                         );
                                     });
    }

    private void _onClickUpQueueDetailBtn(GameObject _go)
    {
        WCGSingleton<WCGCardInfoMgr>.instance.showCardUpGradeQueue();
    }

    public void _onClickCardUpGrade(GameObject _go)
    {
        if (_m_ciCardInfo == null)
        {
            return;
        }

        // Opens the upgrade detail scene for the shown card.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCanUpCardDetail>.instance.EnterScene(_m_ciCardInfo);
    }

    public void _onClickCardUpBtn(GameObject _go)
    {
        if (_m_ciCardInfo == null)
        {
            return;
        }

        // Sends the same combine request as the combine button.
        WCGSingleton<WCGCardInfoMgr>.instance.reqCombineCard(_m_ciCardInfo.cardId);
    }

    private void _onClickAddChipBtn(GameObject _go)
    {
        if (_m_ciCardInfo == null)
        {
            return;
        }

        // Opens the buy-card scene for the shown card's actor.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyCard>.instance.EnterScene(_m_ciCardInfo.actorRef);
    }

    private void _onClickCombineCardBtn(GameObject _go)
    {
        if (_m_ciCardInfo == null)
        {
            return;
        }

        WCGSingleton<WCGCardInfoMgr>.instance.reqCombineCard(_m_ciCardInfo.cardId);
    }

    private int _raceArmsSort(WCGCardInfo _a, WCGCardInfo _b)
    {
        // Orders by actor type, then recommend_condition, then cardId; the id tiebreak gives
        // distinct cards a fixed order.
        int _compRes = _a.actorRef.actor_type.CompareTo(_b.actorRef.actor_type);
        if (_compRes == 0)
        {
            _compRes = _a.actorRef.recommend_condition.CompareTo(_b.actorRef.recommend_condition);
            if (_compRes == 0)
            {
                _compRes = _a.cardId.CompareTo(_b.cardId);
            }
        }
        return _compRes;
    }

    private void _onClickLeftBtn(GameObject _go)
    {
        // The manager's previous card goes straight to setCardInfo, which needs a card with an
        // actorRef.
        setCardInfo(WCGSingleton<WCGCardInfoMgr>.instance.getLastCard(_m_ciCardInfo));
    }

    private void _onClickRightBtn(GameObject _go)
    {
        setCardInfo(WCGSingleton<WCGCardInfoMgr>.instance.getNextCard(_m_ciCardInfo));
    }
    #endregion
    #region 卡牌状态改变
    private void _onCardStateChg(params object[] objs)
    {
        // The first broadcast argument is the changed card, and changes to other cards are
        // ignored.
        WCGCardInfo _card = (WCGCardInfo)objs[0];
        if (_card == null || _m_ciCardInfo.cardId != _card.cardId)
        {
            return;
        }
        _setCardUpQueueView();
        setCardInfo(_card);
    }
    #endregion

    #region 卡片碎片数量刷新
    private void _onCardChipNumChg(params object[] _objs)
    {
        // Here the card arrives as the second argument.
        WCGCardInfo _card = _objs[1] as WCGCardInfo;
        // Ignores chip changes for any card other than the one on screen.
        if (_card == null || _m_ciCardInfo == null || _m_ciCardInfo.cardId != _card.cardId)
        {
            return;
        }
        // The broadcast card replaces the stored one, so later reads see its new chip count and
        // uses.
        _m_ciCardInfo = _card;
        nowChipNum = _m_ciCardInfo != null ? _m_ciCardInfo.chipNum : 0;
        // The bar's hide control is scaled to 0 for unlocked cards and to 1 for locked ones.
        ALUGUICommon.setUIObjScale(wnd.sldHideCtrl, _m_ciCardInfo != null && _m_ciCardInfo.isUnlocked ? 0 : 1);
        ALUGUICommon.setLabelTxt(wnd.txtLeftUseTimes, _m_ciCardInfo != null ? _m_ciCardInfo.canUseNum : 0);
        // nowChipNum has changed but showCardChipNum has not, so the bar animates from the old
        // count to the new one.
        _updateCardChipProgress(null);
    }
    private void _onCardUnlock(params object[] _objs)
    {
        // The first argument is the unlocked card's id; _showCardAtlas drops ids of other cards.
        _showCardAtlas((long)_objs[0]);
    }
    #endregion

    private void _onPlayerResChg(EWCGCurrency _type, long _srcValue, long _nowValue)
    {
        // Any currency change redraws all resource items; the type and values passed in are not
        // used.
        showPlayerRes();
    }

    //单例
    private static WCGGGUIWndCardInfo _g_instance = new WCGGGUIWndCardInfo();
}
