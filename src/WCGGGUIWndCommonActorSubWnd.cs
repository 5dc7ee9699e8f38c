/*
 * Drives one card entry in a draggable list: like the grid item it draws icon, quality frame, ID,
 * level, resource costs, bloodline and population from a WCGCardInfo, and it also forwards begin,
 * drag and end events from btnDrag. setCardInfo skips redrawing when a card with the same ID and
 * level is already shown. Lock state, remaining uses and the time-limit mark come from the card
 * manager's own WCGCardInfo for that ID, not from the one passed in. resetDragGoPos puts the
 * dragged object back at the origin and restores its scale after a drag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using GarvaFen;

/// <summary>
/// Actor 普通子wnd类（武将列表）.
/// </summary>
public class WCGGGUIWndCommonActorSubWnd : _ATALBasicUISubWnd<WCGGGUIMonoCommonActorItem> {
	// -------------------------------------------------
	private WCGCardInfo _m_dCardInfo 	= null;

	private WCGGuiWndTexture _m_wtTexArmsWnd			= null;
	protected WCGGuiWndSprite _m_wtIconQuality			= null;
	private WCGGuiWndSprite _m_wtHomeLv					= null;
	private List<WCGGGUIWndCommonBattleResItem> resCostUIItemList = null;
	/// <summary>
	/// Scratch reference reused by the init and refresh loops; it carries nothing between calls.
	/// </summary>
	private WCGGGUIWndCommonBattleResItem tempResUIItem = null;
	
	private Action<WCGGGUIWndCommonActorSubWnd> _m_dClickDelegate 			= null;
	private Action<WCGGGUIWndCommonActorSubWnd> _m_dLongPressDelegate 		= null;
	/// <summary>
	/// Drag callbacks receive this item, the btnDrag object and the pointer position; each runs
	/// only when it is set and the prefab is present.
	/// </summary>
	private Action<WCGGGUIWndCommonActorSubWnd, GameObject, Vector2> _m_aDragBeginDelegate 	= null;
	private Action<WCGGGUIWndCommonActorSubWnd, GameObject, Vector2> _m_aDragingDelegate 		= null;
	private Action<WCGGGUIWndCommonActorSubWnd, GameObject, Vector2> _m_aDragEndDelegate 		= null;

	// -------------------------------------------------
	public WCGGGUIWndCommonActorSubWnd(WCGGGUIMonoCommonActorItem _wnd) : base(_wnd) {
		_m_dClickDelegate = null;
		_m_dLongPressDelegate = null;
		_m_aDragBeginDelegate = null;
		_m_aDragingDelegate = null;
		_m_aDragEndDelegate = null;
	}
	// ---------------------
	public WCGCardInfo CardInfo 			{get {return _m_dCardInfo;}}
	public WCGActorRefObj ActorRef 			{get {return _m_dCardInfo == null ? null : _m_dCardInfo.actorRef;}}
	public WCGActorLevel ActorLvlRef 		{get {return _m_dCardInfo == null ? null : _m_dCardInfo.actorLevel;}}
	//------------------------
	public Action<WCGGGUIWndCommonActorSubWnd> ClickDelegate {
		get { return _m_dClickDelegate; }
		set { _m_dClickDelegate = value; }
	}

	public Action<WCGGGUIWndCommonActorSubWnd> LongPressDelegate {
		get { return _m_dLongPressDelegate; }
		set { _m_dLongPressDelegate = value; }
	}

	public Action<WCGGGUIWndCommonActorSubWnd, GameObject, Vector2> DragBeginDelegate {
		get { return _m_aDragBeginDelegate; }
		set { _m_aDragBeginDelegate = value; }
	}

	public Action<WCGGGUIWndCommonActorSubWnd, GameObject, Vector2> DragingDelegate {
		get { return _m_aDragingDelegate; }
		set { _m_aDragingDelegate = value; }
	}

	public Action<WCGGGUIWndCommonActorSubWnd, GameObject, Vector2> DragEndDelegate {
		get { return _m_aDragEndDelegate; }
		set { _m_aDragEndDelegate = value; }
	}
	//-----------------------------------------------------------------
	protected override void _onShowWnd() { }
	// ---
	protected override void _onHideWnd() { }
	// ---
	protected override void _onReset() {
		if (_m_wtTexArmsWnd != null) {_m_wtTexArmsWnd.discardTexture();}
		if (_m_wtHomeLv != null) {_m_wtHomeLv.discardTexture();}
		// The textures are released but _m_dCardInfo is kept, so setCardInfo's same-card check
		// still compares against the last card.
		if (_m_wtIconQuality != null) {_m_wtIconQuality.discardTexture();}
	}
	// ---
	protected override void _onDiscard() {
		if (_m_wtTexArmsWnd != null) {_m_wtTexArmsWnd.discard();}
		_m_wtTexArmsWnd = null;
		if (_m_wtHomeLv != null) {_m_wtHomeLv.discard();}
		_m_wtHomeLv = null;
		if (_m_wtIconQuality != null) {_m_wtIconQuality.discard();}
		_m_wtIconQuality = null;

		_m_dClickDelegate = null;
		_m_dLongPressDelegate = null;
		_m_aDragBeginDelegate = null;
		_m_aDragingDelegate = null;
		_m_aDragEndDelegate = null;
	}
	// ---
	protected override void _onWndInitDone() {
		if (null == wnd) {return;}
		
		if (null != wnd.imgArms)	{
			_m_wtTexArmsWnd 		= new WCGGuiWndTexture(wnd.imgArms);
			// The icon starts hidden and is shown only once a card with actorRef and actorLevel is
			// drawn.
			_m_wtTexArmsWnd.hideWnd ();
		}
        if (null != wnd.imgHomeLv)  { _m_wtHomeLv = new WCGGuiWndSprite(wnd.imgHomeLv); }
        if (null != wnd.imgQuality)	{_m_wtIconQuality		= new WCGGuiWndSprite(wnd.imgQuality);}

	    ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
        ALUGUICommon.combineBtnLongPress(wnd.btnSelect, _onLongPressSelectButton);
        ALUGUICommon.combineBtnClick(wnd.btnDetail, _onClickDetailButton);
        // Drag events come from btnDrag, separate from the select and detail buttons on btnSelect
        // and btnDetail.
        ALUGUICommon.combineBeginDrag(wnd.btnDrag, _onBeginDrag);
        ALUGUICommon.combineDrag(wnd.btnDrag, _onDraging);
        ALUGUICommon.combineEndDrag(wnd.btnDrag, _onEndDrag);

        //资源花费初始化
        resCostUIItemList = new List<WCGGGUIWndCommonBattleResItem>();
        if (wnd.costResList != null){
            WCGGGUIMonoCommonBattleResItem mono = null;
            for (int i = 0; i < wnd.costResList.Count; i++){
                mono = wnd.costResList[i];
                if (mono == null) { continue; }
                tempResUIItem = new WCGGGUIWndCommonBattleResItem(mono);
                resCostUIItemList.Add(tempResUIItem);
            }
        }
	}

	// -----------------------------------------------------------------
	public void setCardInfo(WCGCardInfo _cardInfo){
		// E.g. a shown card 1001 at level 3 and an incoming 1001 at level 3 returns here; the same
		// card at level 4 is redrawn. A null incoming card falls through to _setActorRef, which
		// ignores it.
		if (null != _m_dCardInfo && null != _cardInfo && _cardInfo.cardId == _m_dCardInfo.cardId
			&& _cardInfo.cardLevel == _m_dCardInfo.cardLevel) {
			return;
		}
		_setActorRef(_cardInfo);
	}

	/// <summary>
	/// 用于底层处理,不用判断武将是否为空
	/// </summary>
	/// <param name="_cardInfo">CardInfo.</param>
	protected void _setActorRef(WCGCardInfo _cardInfo){	
		if (_cardInfo == null) {
			return;
		}

		// Stored before the data check, so a card lacking actorRef or actorLevel still becomes
		// CardInfo while the display is reset.
		_m_dCardInfo = _cardInfo;
		if (_m_dCardInfo.actorRef == null || _m_dCardInfo.actorLevel == null) {
			resetWnd ();
			return;
		}

		// 显示武将icon
		if (_m_wtTexArmsWnd != null) {
			_m_wtTexArmsWnd.setTexture(_m_dCardInfo.actorRef.icon);
			_m_wtTexArmsWnd.showWnd ();
		}
		// The quality enum is cast to int for the lookup; if no row is found the quality icon is
		// left unchanged.
		WCGActorQualityRefObj quality = WCGSingleton<WCGRefCoreMgr>.instance.actorQualityMap.getRef((int)(_m_dCardInfo.actorRef.quality));
		if (quality != null && _m_wtIconQuality != null) {
			if (_m_dCardInfo.actorRef.actor_type == EWCGActorType.HERO) {
				_m_wtIconQuality.setTexture(quality.icon_hero);
			} else {
				_m_wtIconQuality.setTexture(quality.icon);
			}
		}

		//显示武将id
		if (null != wnd.txtID) {
			ALUGUICommon.setLabelTxt(wnd.txtID, _m_dCardInfo.actorRef.id);
		}

		//显示资源花费
		_refreshResCost(_m_dCardInfo.actorLevel.produce_cost);

		//武将等级
		ALUGUICommon.setLabelTxt(wnd.cardLevelText, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _m_dCardInfo.cardLevel));

        //血统
        _refreshHomeLv();

        //人口
		ALUGUICommon.setGameObjEnable(wnd.humancost , _m_dCardInfo.actorLevel.cost_population > 0);
		// The population badge shows only for a cost above 0, but the label text is written either
		// way.
		ALUGUICommon.setLabelTxt(wnd.txtHumancost, _m_dCardInfo.actorLevel.cost_population);

		//id
		if (null != wnd.txtID) {
			// Overwrites the actorRef id written above, so the label ends up showing cardId.
			ALUGUICommon.setLabelTxt(wnd.txtID, _m_dCardInfo.cardId);
		}

		//根据卡的状态刷新显示
		if (!_m_dCardInfo.actorRef.can_get) {
			_showCardCanvansGroup(true);
			_showChipCanvansGroup(false);
			// Unobtainable cards also force the time-limit mark hidden before returning.
			ALUGUICommon.setUIObjScale(wnd.rectNoUseTimeCardMark, 0);
			return;
		}
		//士兵限时卡，从卡片管理器获取，兵牌池中取到的是临时武将数据
		WCGCardInfo cardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_m_dCardInfo.cardId);
		if (cardInfo == null) {return;}
		if (cardInfo.isUnlocked){
			_showCardCanvansGroup(true);
			_showChipCanvansGroup(false);
		}else{
			_showCardCanvansGroup(false);
			_showChipCanvansGroup(true);
		}

		//士兵限时卡标记
		ALUGUICommon.setLabelTxt(wnd.txtLeftUseTimes, cardInfo.canUseNum);
		// The mark is hidden (scale 0) while the card can be used and shown (scale 1) otherwise.
		ALUGUICommon.setUIObjScale(wnd.rectNoUseTimeCardMark, cardInfo.isCanUse ? 0 : 1);
	}

    /// <summary>
    /// 刷新血统
    /// </summary>
    public void _refreshHomeLv(){
        if(_m_wtHomeLv != null && _m_dCardInfo != null && _m_dCardInfo.actorRef != null){
            // A recommend_condition of 0 hides the bloodline object; any other value shows it with
            // blood_icon.
            if(_m_dCardInfo.actorRef.recommend_condition == 0 ){
                ALUGUICommon.setGameObjEnable(wnd.homeLvGo, false);
            }else{
                ALUGUICommon.setGameObjEnable(wnd.homeLvGo, true);
                _m_wtHomeLv.setTexture(_m_dCardInfo.actorRef.blood_icon);
            }
        }
    }

    /// <summary>
    /// Fills slots in list order and counts them; e.g. 4 costs and 3 slots fills all 3 and drops
    /// the fourth, while 1 cost fills slot 0 and hides slots 1 and 2.
    /// </summary>
    private void _refreshResCost(List<WCGActorCost> _actorCostList){
		WCGActorCost cost = null;
		int index = 0;
		for (int i = 0; i < _actorCostList.Count; i++) {
			if (i >= resCostUIItemList.Count) {break;}
			cost = _actorCostList[i];
			if (cost == null) {continue;}
			tempResUIItem = resCostUIItemList[i];
			tempResUIItem.showWnd ();
			tempResUIItem.setBattleResItem (cost.cost_resource_type, cost.produce_cost, string.Empty);
			index += 1;
		}
		for (int j = index; j < resCostUIItemList.Count; j++) {
			tempResUIItem = resCostUIItemList [j];
			// 空的隐藏
			if (tempResUIItem == null) {continue;}
			tempResUIItem.hideWnd ();
		}
	}
	/// <summary>
	/// Hides by scaling to 0 rather than deactivating, so the objects stay active.
	/// </summary>
	private void _showCardCanvansGroup(bool _show){
        if (wnd.cardCanvansGroupList != null){
            float scale = _show ? 1.0f : 0.0f;
            for (int i = 0; i < wnd.cardCanvansGroupList.Count; i++){
                ALUGUICommon.setUIObjScale(wnd.cardCanvansGroupList[i], scale);
            }
        }
	}

	private void _showChipCanvansGroup(bool _show){
        if (wnd.chipCanvansGroupList != null){
            float scale = _show ? 1.0f : 0.0f;
            for (int i = 0; i < wnd.chipCanvansGroupList.Count; i++){
                ALUGUICommon.setUIObjScale(wnd.chipCanvansGroupList[i], scale);
            }
        }
	}
	
	private void _onClickSelectButton(UnityEngine.GameObject _go) {
		if (_m_dClickDelegate != null) {
			_m_dClickDelegate(this);
		}
	}

	private void _onLongPressSelectButton() {
		if (_m_dLongPressDelegate != null) {
			_m_dLongPressDelegate(this);
		}
	}

	private void _onClickDetailButton(UnityEngine.GameObject _go) {
        // Shares the long-press path, so the detail button also reaches LongPressDelegate.
        _onLongPressSelectButton ();
	}

	/// <summary>
	/// Each drag handler passes wnd.btnDrag as the dragged object, not the event source, together
	/// with the pointer position.
	/// </summary>
	private void _onBeginDrag(Vector2 _position){
		if (_m_aDragBeginDelegate != null && null != wnd) {
			_m_aDragBeginDelegate (this, wnd.btnDrag, _position);
		}
	}

	private void _onDraging(Vector2 _position){
		if (_m_aDragingDelegate != null && null != wnd) {
			_m_aDragingDelegate (this, wnd.btnDrag, _position);
		}
	}

	private void _onEndDrag(Vector2 _position){
		if (_m_aDragEndDelegate != null && null != wnd) {
			_m_aDragEndDelegate(this, wnd.btnDrag, _position);
		}
	}

	public void resetDragGoPos(){
		if (wnd == null || wnd.btnDrag == null) {
			return;
		}

		// Moves btnDrag back to the origin and copies go's localScale onto it, undoing any move or
		// scale a drag listener applied.
		ALUGUICommon.setUIPos (wnd.btnDrag, Vector2.zero);
		// 还原大小
		wnd.btnDrag.transform.localScale = go.transform.localScale;
	}

	// -------------------------------------------------
	public void setDisable(bool _isDisable) {
		if (null == wnd) {
			return;
		}

		// true shows the disabled overlay object and false hides it; nothing happens without a
		// prefab.
		ALUGUICommon.setGameObjEnable(wnd.disableGo, _isDisable);
	}
	// -------------------------------------------------
}
