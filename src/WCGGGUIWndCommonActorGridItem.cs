/*
 * Renders one card in a grid from a WCGCardInfo: icon, quality frame (heroes use their own frame
 * icon), ID, level text, population cost, bloodline icon and as many resource costs as the prefab
 * has slots. Cards that cannot be obtained show only the card canvas groups; obtainable cards show
 * the card groups when unlocked and the chip groups with progress otherwise. Select-button clicks
 * go to clickDelegate, while a long press on it and the detail button both go to
 * LongPressDelegate. A reset releases the textures and clears the card; discarding also drops the
 * wrappers and callbacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using GarvaFen;

/// <summary>
/// Grid 格子item wnd类（武将格子）.
/// </summary>
public class WCGGGUIWndCommonActorGridItem : _ATALUGUIBasicGridItemWnd<WCGGGUIMonoCommonActorItem> {
	// -------------------------------------------------
	private WCGCardInfo _m_dCardInfo 	= null;

	/// <summary>
	/// The image wrappers are created in _onWndInitDone only for prefab images that exist, so each
	/// may stay null and is checked before use.
	/// </summary>
	private WCGGuiWndTexture _m_wtTexArmsWnd		= null;
	protected WCGGuiWndSprite _m_wtIconQuality		= null;
	private WCGGuiWndSprite _m_wtHomeLv				= null;
	/// <summary>
	/// One wrapper per non-null cost slot in the prefab; its count caps how many costs
	/// _refreshResCost can display.
	/// </summary>
	private List<WCGGGUIWndCommonBattleResItem> resCostUIItemList = null;
	
	private Action<WCGGGUIWndCommonActorGridItem> _m_dClickDelegate 		= null;
	private Action<WCGGGUIWndCommonActorGridItem> _m_dLongPressDelegate 	= null;	
	/// <summary>
	/// Scratch reference reused by the init and refresh loops; it carries nothing between calls.
	/// </summary>
	private WCGGGUIWndCommonBattleResItem tempResUIItem = null; 
	// -------------------------------------------------
	public WCGGGUIWndCommonActorGridItem(WCGGGUIMonoCommonActorItem _wnd) : base(_wnd) {
		_m_dClickDelegate = null;
		_m_dLongPressDelegate = null;
	}
	// ---------------------
	public WCGCardInfo CardInfo 			{get {return _m_dCardInfo;}}
	public UnityEngine.RectTransform rectTransform	{get {return _m_rtRectTransform;}}
	public WCGActorRefObj actorRef 			{get {return _m_dCardInfo == null ? null : _m_dCardInfo.actorRef;}}
	/// <summary>
	/// Reads the card without a null check, so it needs a card to be set; the neighbouring getters
	/// return null instead.
	/// </summary>
	public int cardLevel					{ get { return _m_dCardInfo.cardLevel; } }
	public WCGActorLevel actorLvlRef 		{get {return _m_dCardInfo == null ? null : _m_dCardInfo.actorLevel;}}
	//------------------------
	public Action<WCGGGUIWndCommonActorGridItem> clickDelegate {
		get { return _m_dClickDelegate; }
		set { _m_dClickDelegate = value; }
	}

	public Action<WCGGGUIWndCommonActorGridItem> LongPressDelegate {
		get { return _m_dLongPressDelegate; }
		set { _m_dLongPressDelegate = value; }
	}
	//-----------------------------------------------------------------
	protected override void _onShowWnd() { }
	// ---
	protected override void _onHideWnd() { }
	// ---
	protected override void _onReset() {
		// Only textures are released here; the wrappers stay alive so setActorRef can refill the
		// same item after a reset.
		if (_m_wtTexArmsWnd != null) {_m_wtTexArmsWnd.discardTexture();}
		if (_m_wtHomeLv != null) {_m_wtHomeLv.discardTexture();}
		if (_m_wtIconQuality != null) {_m_wtIconQuality.discardTexture();}
		_m_dCardInfo 	= null;
	}
	// ---
	protected override void _onDiscard() {
		if (_m_wtTexArmsWnd != null) {_m_wtTexArmsWnd.discard();}
		_m_wtTexArmsWnd = null;
		if (_m_wtHomeLv != null) {_m_wtHomeLv.discard();}
		_m_wtHomeLv = null;
		if (_m_wtIconQuality != null) {_m_wtIconQuality.discard();}
		_m_wtIconQuality = null;

		_m_dCardInfo 	= null;
		_m_dClickDelegate = null;
		_m_dLongPressDelegate = null;
	}
	// ---
	protected override void _onWndInitDone() {
		if (null == wnd) {return;}
		
		if (null != wnd.imgArms)	{_m_wtTexArmsWnd 		= new WCGGuiWndTexture(wnd.imgArms);}
        if (null != wnd.imgHomeLv)  { _m_wtHomeLv           = new WCGGuiWndSprite(wnd.imgHomeLv); }
        if (null != wnd.imgQuality)	{_m_wtIconQuality		= new WCGGuiWndSprite(wnd.imgQuality);}

        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
        // Click and long press share btnSelect but are routed to different callbacks.
        ALUGUICommon.combineBtnLongPress(wnd.btnSelect, _onLongPressSelectButton);
        ALUGUICommon.combineBtnClick(wnd.btnDetail, _onClickDetailButton);
		//资源花费初始化
		resCostUIItemList = new List<WCGGGUIWndCommonBattleResItem>();
		if (wnd.costResList != null) {
			WCGGGUIMonoCommonBattleResItem mono = null;
			for (int i = 0; i < wnd.costResList.Count; i++) {
				mono = wnd.costResList[i];
				if (mono == null) {continue;}
				tempResUIItem = new WCGGGUIWndCommonBattleResItem (mono);
				resCostUIItemList.Add (tempResUIItem);
			}
		}
	}

	// -----------------------------------------------------------------
	public void setActorRef(WCGCardInfo _cardInfo){
		// A null card resets the item instead of drawing anything.
		if (_cardInfo == null) {
			resetWnd();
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
			resetWnd();
			return;
		}

		// Stored before drawing because _refreshHomeLv reads the field rather than a parameter.
		_m_dCardInfo = _cardInfo;

		// 显示武将icon
		if (_m_wtTexArmsWnd != null) {
			_m_wtTexArmsWnd.setTexture(_m_dCardInfo.actorRef.icon);
		}
		// The quality enum is cast to int to look up its reference row; if no row is found the
		// quality icon is left unchanged.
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
		_refreshResCost (_m_dCardInfo.actorLevel.produce_cost);

		//武将等级
		ALUGUICommon.setLabelTxt(wnd.cardLevelText, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _m_dCardInfo.cardLevel));

		//人口
		ALUGUICommon.setGameObjEnable(wnd.humancost , _m_dCardInfo.actorLevel.cost_population > 0);
		ALUGUICommon.setLabelTxt(wnd.txtHumancost, _m_dCardInfo.actorLevel.cost_population);

        //血统
        _refreshHomeLv();

        //设置卡片显示
        if(!_m_dCardInfo.actorRef.can_get){//不可获得的卡片只显示卡片(用于后门卡等特殊卡片)
            _showCardCanvansGroup(true);
            _showChipCanvansGroup(false);
            return;
        }

        //士兵限时卡标记
        ALUGUICommon.setUIObjScale(wnd.rectNoUseTimeCardMark, _m_dCardInfo.isCanUse ? 0 : 1);

        if (_m_dCardInfo.isUnlocked){
            _showCardCanvansGroup(true);
            _showChipCanvansGroup(false);
        }else{
            _showCardCanvansGroup(false);
            _showChipCanvansGroup(true);

            //武将扣费点和进度条
            ALUGUICommon.setLabelTxt(wnd.txtLeftUseTimes, _m_dCardInfo.canUseNum);
            // Float division gives the fill ratio, e.g. 3 chips of 10 needed gives 0.3; with a
            // chipCombineNum of 0 float division raises no exception.
            ALUGUICommon.setSliderScale(wnd.sldChipProgress, _m_dCardInfo.chipNum * 1.0f / _m_dCardInfo.chipCombineNum);
            ALUGUICommon.setLabelTxt(wnd.txtChipProgress, string.Format("{0}/{1}", _m_dCardInfo.chipNum, _m_dCardInfo.chipCombineNum));

            //是否可以合卡标签
            ALUGUICommon.setUIObjScale(wnd.rectCanCombineMark, _m_dCardInfo.isCanCombine ? 1.0f : 0.0f);
        }
	}

	/// <summary>
	/// Hides by scaling to 0 rather than deactivating, so the objects stay active; every entry gets
	/// the same scale.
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

    /// <summary>
    /// 刷新血统
    /// </summary>
    public void _refreshHomeLv(){
        // A recommend_condition of 0 hides the bloodline object; any other value shows it with
        // blood_icon. Nothing changes when the wrapper, card or actorRef is missing.
        if(_m_wtHomeLv != null && _m_dCardInfo != null && _m_dCardInfo.actorRef != null){
            if(_m_dCardInfo.actorRef.recommend_condition == 0 ){
                ALUGUICommon.setGameObjEnable(wnd.homeLvGo, false);
            }else{
                ALUGUICommon.setGameObjEnable(wnd.homeLvGo, true);
                _m_wtHomeLv.setTexture(_m_dCardInfo.actorRef.blood_icon);
            }
        }
    }

    /// <summary>
    /// Fills slots in list order and counts the filled ones; e.g. 2 costs and 3 slots fills slots 0
    /// and 1 and hides slot 2, while costs beyond the slot count are dropped.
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
		// Every slot from the filled count onward is hidden.
		for (int j = index; j < resCostUIItemList.Count; j++) {
			tempResUIItem = resCostUIItemList [j];
			// 空的隐藏
			if (tempResUIItem == null) {continue;}
			tempResUIItem.hideWnd ();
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
	//------------------------------------------------------------------
	public void RegClickDelegate(Action<WCGGGUIWndCommonActorGridItem> _action) {
		if (_action == null) {
			return;
		}
		// Adding with += appends, so several registered actions all run, in registration order, on
		// each click.
		if (_m_dClickDelegate == null) {
			_m_dClickDelegate = _action;
		} else {
			_m_dClickDelegate += _action;
		}
	}

	public void UnRegClickDelegate(Action<WCGGGUIWndCommonActorGridItem> _action) {
		if (_action == null) {
			return;
		}
		if (_m_dClickDelegate != null) {
			// Removing an action that was never added leaves the delegate unchanged; removing the
			// last one leaves it null.
			_m_dClickDelegate -= _action;
		}
	}

	public void SetIsJoinLineup(bool _isJoinLineup) {
		if (null == wnd) {
			return;
		}
		// true shows the lineup marker and false hides it; nothing happens without a prefab.
		ALUGUICommon.setGameObjEnable(wnd.joinLineupGo, _isJoinLineup);
	}

	public void setDisable(bool _isDisable) {
		if (null == wnd) {
			return;
		}

		// true shows the disabled overlay object and false hides it.
		ALUGUICommon.setGameObjEnable(wnd.disableGo, _isDisable);
	}
}
