/*
 * Drives one actor card in the battle bar's grid, showing its population cost, owned and queued
 * counts, production progress, and the progress of the building it depends on, all read from the
 * bound CardProduce. Clicks on the more and less buttons queue or cancel production through
 * WCGBattleInteract. A horizontal drag previews a signed batch count. A long or steep drag
 * switches to placing the actor, handled by WCGPutActor. The drag handlers share the begin
 * position and drag-state flags, so each drag must start with _onBeginDragSelectButton before the
 * move and end handlers act.
 */
using UnityEngine;
using LitJson;

public class WCGGGUIWndBattleGridActorItem : _ATWCGGGUIWndBattleGridItem<WCGGGUIMonoBattleGridActorItem>
{
	WCGGGUIWndCommonBattleResItem _m_wHumanCostSubWnd;

	WCGActorCardMgr.CardProduce _m_cpCardProduce;

	WCGActorLogic _m_alPremise;
	WCGActorLogic _m_alCondition;

	bool _m_bIsProduceProcessShow;

	Vector2 _m_vPosBegin = Vector2.zero;
	bool _m_bIsDraging;
	bool _m_bIsDragingActor;
	bool _m_bIsDragingActorEnable;
	/// <summary>
	/// The screen-based defaults below are overwritten in _onItemInit with the window's configured
	/// rates.
	/// </summary>
	float _m_fTriggerAddActorWidthDis = Screen.height / 20.0f;
	float _m_fTriggerDragActorWidthDis = Screen.width / 10.0f;
	float _m_fTriggerDragActorHeightDis = Screen.height / 2.0f;
	EWCGGGUIDragDirection _m_eDragDir;
	int _m_iDragAddActorNum;
	float _m_fDragFirstAddActorDis = Screen.height / 5.0f;
	float _m_fDragAddActorDis = Screen.height / 10.0f;
	float _m_fDragMinDisX = Screen.width / 10.0f;
	float _m_fDragMinDisY = Screen.height / 10.0f;

	float _m_fTimeCheckTag;

	Color _m_cTxtOrigColor;

	int _m_iShowOpCount;

	public WCGGGUIWndBattleGridActorItem(WCGGGUIMonoBattleGridActorItem _wnd)
	:base(_wnd)
	{
		_m_bIsDraging = false;
	}

	#region override
	/// <summary>
	/// Both overrides return null until setActorRef binds a CardProduce.
	/// </summary>
	public override WCGActorRefObj ActorRefObj { get { return _m_cpCardProduce == null ? null : _m_cpCardProduce.ActorData; } }
	public override WCGActorLevel ActorLevel { get { return _m_cpCardProduce == null ? null : _m_cpCardProduce.ActorLevel; } }
	public WCGActorCardMgr.CardProduce cardProduce { get { return _m_cpCardProduce; } }

	protected override void _onItemInit()
	{
		GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnMore, _onClickMoreButton);
		GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnLess, _onClickLessButton);
		GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTime, string.Empty);

		// All distances are in screen pixels. With Screen.width 1000 and a rate of 0.05, the add
		// trigger is 50 pixels.
		_m_fTriggerAddActorWidthDis = Screen.width * wnd.triggerAddActorWidthRate;
		_m_fTriggerDragActorWidthDis = Screen.width * wnd.dragActorTriggerWidthRate;
		_m_fTriggerDragActorHeightDis = Screen.height * wnd.dragActorTriggerHeightRate;

		_m_fDragFirstAddActorDis = Screen.width * wnd.triggerFristAddActorIntervalRate;
		_m_fDragAddActorDis = Screen.width * wnd.triggerAddActorIntervalRate;
		_m_fDragMinDisX = Screen.width * wnd.dragTriggerWidthRate;
		_m_fDragMinDisY = Screen.height * wnd.dragTriggerHeightRate;

		// The original label color is kept so refreshProduceInfo can go back to it after showing
		// red for zero stock.
		if (wnd.txtArmsNum != null) { _m_cTxtOrigColor = wnd.txtArmsNum.color; }
		
		if (wnd.monoHumanCost != null)
		{ _m_wHumanCostSubWnd = new WCGGGUIWndCommonBattleResItem(wnd.monoHumanCost);}
		if(wnd.txtArmsCount != null)
		{ wnd.txtArmsCount.color = Color.yellow;}
		_m_bIsProduceProcessShow = true;
	}
	protected override void _onItemReset()
	{
		GarvaFen.ALUGUICommon.setGameObjEnable(wnd.humanCost, false);
		GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTime, string.Empty);

		if (_m_wHumanCostSubWnd != null) { _m_wHumanCostSubWnd.resetWnd(); }
	}
	protected override void _onItemDiscard()
	{
		if (_m_wHumanCostSubWnd != null) { _m_wHumanCostSubWnd.discard(); }
		
		_m_wHumanCostSubWnd = null;
	}

	/// <summary>
	/// refreshProduceInfo also refreshes the production slider, so this one call updates every part
	/// of the card.
	/// </summary>
	protected override void _onRefresh()
	{
		_refreshHumanCost();
		refreshProduceInfo();
		_refreshBuildingProgress();
	}

	public void refreshHumanCost() { _refreshHumanCost(); }
	void _refreshHumanCost()
	{
		// The cost block is shown only for a positive population cost. Its text color reflects
		// whether the team can afford that cost.
		if (ActorLevel.cost_population > 0)
		{
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.humanCost, true);
			if (_m_wHumanCostSubWnd != null)
			{
				_m_wHumanCostSubWnd.setBattleResItem(EWCGTeamPropertyType.POPULATION, ActorLevel.cost_population.ToString(), string.Empty);
				_m_wHumanCostSubWnd.refreshTextColor(_m_btTeam.isPopulationEnough(ActorLevel.cost_population));
			}
		}else{
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.humanCost, false);
		}
	}

	public override void refreshProgress()
	{
		_refreshProduceProgress();
		_refreshBuildingProgress(); 
	}

	void _refreshProduceProgress()
	{
		if (_m_cpCardProduce.ConditionActor == null)
		{
			GarvaFen.ALUGUICommon.setSliderScale(wnd.sldProgress, 0f);
		}
		else
		{
			if(null == wnd) { Debug.LogError("wnd null"); }
			if(_m_cpCardProduce == null) { Debug.LogError("_m_cpCardProduce null"); }
			GarvaFen.ALUGUICommon.setSliderScale(wnd.sldProgress, _m_cpCardProduce.produceRate);
		}
	}

	void _refreshBuildingProgress()
	{
		// These lookups are cached because _onLongPressSelectButton reads them to decide whether
		// to show the tooltip.
		_m_alPremise = _m_btTeam.ActorMgr.getFirstActor(cardProduce.conditionPrimeBuildingLevel);
		_m_alCondition = _m_btTeam.ActorMgr.getFirstActor(cardProduce.conditionBuildingLevel);
		// The building progress bar appears only when no condition building exists and no units
		// are owned.
		if (_m_alCondition == null && cardProduce.RealHaveCount == 0)
		{
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.buildingProgress, true);
			if (_m_alPremise != null)//前置建筑存在
			{
				if(_m_alPremise.OperationInfo != null)
				{
					GarvaFen.ALUGUICommon.setSliderScale(wnd.sldBuildingBar, _m_alPremise.OperationInfo.curOperationDealedRate);
					// F1 keeps one decimal, so 12.34 seconds left shows as "12.3S".
					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTime, string.Format("{0:F1}S",_m_alPremise.OperationInfo.curOperationTimeLeft));
				}

				_setItemGray(true);
			}
			else
			{
				GarvaFen.ALUGUICommon.setSliderScale(wnd.sldBuildingBar, 0f);
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTime, string.Empty);
				_setItemGray(false);
			}
		}
		else
		{
			toAppear();
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.buildingProgress, false);
			_setItemGray(false);
		}
	}

	public override void _refreshHomeLv()
	{
		if (_m_wtHomeLv != null&&_m_cpCardProduce!=null)
		{
			// A recommend_condition of 0 hides the home-level marker. Any other value shows it
			// with the actor's blood_icon texture.
			if (_m_cpCardProduce.ActorData.recommend_condition == 0)
			{ 
				GarvaFen.ALUGUICommon.setGameObjEnable(wnd.homeLvGo,false); 
			}
			else
			{
				GarvaFen.ALUGUICommon.setGameObjEnable(wnd.homeLvGo,true);
				_m_wtHomeLv.setTexture(_m_cpCardProduce.ActorData.blood_icon);
			}
		}
	}

	public override StageOperation dealSelectOp()
	{
		// The new operation is registered as the stage's current operation state before it is
		// returned to the caller.
		CreateActorStageOp _cop = new CreateActorStageOp(_m_btTeam, ActorRefObj, ActorLevel);
		_AWCGGStageBattle.instance.SetOperationState(_cop);
		return _cop;
	}
	protected override void _onClickSelectButton(GameObject _go)
	{
		// A drag that set a horizontal direction suppresses the click that ends it.
		// _onDragEndSelectButton resets the direction.
		if (_m_eDragDir != EWCGGGUIDragDirection.NONE) { return; }

		WCGGGUIWndBattleBar.instance.setSelectActor(this);
	}
	protected override void _onClickCacncelButton(GameObject _go)
	{
		WCGGGUIWndBattleBar.instance.disSelectActor(this);
	}

	#endregion

	public void setActorRef(WCGActorCardMgr.CardProduce _cardProduce)
	{
		// The reference is assigned first because Refresh reads it.
		_m_cpCardProduce = _cardProduce;
		Refresh();
	}

	public void refreshProduceInfo()
	{
		if (null != wnd.produceProcessGo)
		{
			// The process indicator is scaled up only while units are queued and the show flag is
			// set.
			if (_m_cpCardProduce.ViewProduceCount > 0 && _m_bIsProduceProcessShow)
			{
				GarvaFen.ALUGUICommon.setUIObjScale(wnd.produceProcessGo, 1f);
			}
			else if (_m_cpCardProduce.ViewProduceCount <= 0 && !_m_bIsProduceProcessShow)
			{
				GarvaFen.ALUGUICommon.setUIObjScale(wnd.produceProcessGo, 0f);
			}
		}

		//待生产单位
		_showPendingProduceCount(_m_cpCardProduce.ViewProduceCount);

		GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtArmsNum, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*XNum", _m_cpCardProduce.ViewHaveCount));
		// A stock of zero turns the count red as a warning.
		GarvaFen.ALUGUICommon.setUIObjColor(wnd.txtArmsNum, _m_cpCardProduce.ViewHaveCount > 0 ? _m_cTxtOrigColor : Color.red);
		_refreshProduceProgress();
		GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtArmsCount, string.Format("+{0}",_m_cpCardProduce.ViewProduceCount));
	}

	void _showPendingProduceCount(int _count)
	{
		if (null != wnd.pendingProduceTipList)
		{
			// For example, with 5 tip slots and a count of 3, slots 0 to 2 are shown and slots 3
			// to 4 are hidden. With a count of 7, all 5 slots are shown.
			for (int i = 0 ;i < _count; ++i)
			{
				if(i >= wnd.pendingProduceTipList.Count) { break; }

				GarvaFen.ALUGUICommon.setUIObjScale(wnd.pendingProduceTipList[i], 1f);
			}

			for (int i = _count; i < wnd.pendingProduceTipList.Count; ++i)
			{
				GarvaFen.ALUGUICommon.setUIObjScale(wnd.pendingProduceTipList[i], 0f);
			}
		}

		// The overflow marker appears only when the count exceeds the number of tip slots. The
		// less button hides when nothing is queued.
		GarvaFen.ALUGUICommon.setUIObjScale(wnd.pendingProduceTooMuch, (null != wnd.pendingProduceTipList && _count > wnd.pendingProduceTipList.Count) ? 1f : 0f);
		GarvaFen.ALUGUICommon.setUIObjScale(wnd.rectLessButton, _count > 0 ? 1f : 0f);
	}

	#region press & drag
	void _onClickMoreButton(GameObject _go)
	{
		_addProduceActor(1);
	}
	void _onClickLessButton(GameObject _go)
	{
		_lessProduceActor(1);
	}

	void _addProduceActor(int _count)
	{
		// Checks run in order and each failure stops the request: production building missing,
		// resources short for _count units, then the pending cap reached. A cap of 0 or less means
		// no cap.
		if (_m_cpCardProduce != null && _m_cpCardProduce.ConditionActor == null)
		{
			_AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*LACKPRODUCTIONBUILDING"));
			return;
		}
		
		if (!_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.OperationEnough(ActorLevel.produce_cost, _count))
		{
			_AWCGGStageBattle.instance.noticeResNotEnough(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.notEnoughResouceType(ActorLevel.produce_cost));
			return;
		}

		//如果生产数量达到最大了，就不能再添加了
		if (WCGSingleton<WCGRefCoreMgr>.instance.general.max_pending_produce_count > 0 && _m_cpCardProduce.ViewProduceCount >= WCGSingleton<WCGRefCoreMgr>.instance.general.max_pending_produce_count)
		{
			_AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*pending_produce_count_max"));
			return;
		}
		
		// Low population only shows a notice. The production request still goes ahead.
		if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.surplusPopulation <= 0.0f)
		{
			_AWCGGStageBattle.instance.noticePopulationNotEnough();
		}

		// 请求生产
		WCGSingleton<WCGBattleInteract>.instance.AddProduceActor(ActorRefObj, ActorLevel, _m_btTeam, _count);

		// 变数字
		ToProduceCountChg();
	}

	void _lessProduceActor(int _count)
	{
		// Cancelling checks only the production building, not resources or counts.
		if (_m_cpCardProduce != null && _m_cpCardProduce.ConditionActor == null)
		{
			_AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*LACKPRODUCTIONBUILDING"));
			return;
		}

		WCGSingleton<WCGBattleInteract>.instance.DelProduceActor(ActorRefObj, ActorLevel, _m_btTeam, _count);

		// 变数字
		ToProduceCountChg();
	}

	void _doTimerCheck(float _chuckDuration, System.Action _action)
	{
		if (null == _action) { return; }

		// Unscaled time keeps the timer running while the game is paused or slowed. With a
		// duration of 0.5 and frames of 0.2, the action fires on the third frame, and the tag
		// resets to 0, dropping the 0.1 overshoot.
		_m_fTimeCheckTag += Time.unscaledDeltaTime;
		if (_m_fTimeCheckTag < _chuckDuration) { return; }

		_m_fTimeCheckTag = 0f;
		_action();
	}

	public override void _onBeginDragSelectButton(Vector2 _position)
	{
		_m_vPosBegin = _position;
		_m_bIsDraging = true;
		_m_bIsDragingActor = false;
		_m_bIsDragingActorEnable = false;
	}
	public override void _onDragSelectButton(Vector2 _position)
	{
		if (!_m_bIsDraging) { return; }

		float _deltaX = _position.x - _m_vPosBegin.x;
		float _deltaY = _position.y - _m_vPosBegin.y;
		float _distX = System.Math.Abs(_deltaX);

		if (_m_bIsDragingActor)
		{
			// Once in placement mode, the actor is selected while the pointer is beyond the X or Y
			// minimum distance. A threshold of 0 disables that axis.
			if ((_m_fDragMinDisX != 0f && System.Math.Abs(_deltaX) >= _m_fDragMinDisX) ||
				(_m_fDragMinDisY != 0f && System.Math.Abs(_deltaY) >= _m_fDragMinDisY))
			{
				// The enable flag makes selection happen once per crossing rather than on every
				// move event.
				if (!_m_bIsDragingActorEnable)
				{
					WCGGGUIWndBattleBar.instance.setSelectActor(this);
					WCGSingleton<WCGPutActor>.instance.selectActor(_m_btTeam, _m_cpCardProduce.ActorData, _m_cpCardProduce.ActorLevel, _m_cpCardProduce.RealHaveCount);

					// 防止重复选中
					_m_bIsDragingActorEnable = true;
				}

				// 刷新实时位置
				WCGSingleton<WCGPutActor>.instance.refreshCreatePos(_position);
			}
			else
			{
				// Moving back inside both thresholds deselects, so the drag can return to the bar
				// without placing anything.
				if (_m_bIsDragingActorEnable)
				{
					WCGGGUIWndBattleBar.instance.disSelectActor(this);
					WCGSingleton<WCGPutActor>.instance.clearSelect();

					_m_bIsDragingActorEnable = false;
				}
			}
		}
		else
		{
			// A vertical move of at least the height trigger, or a horizontal move of at least the
			// width trigger, switches permanently to placement mode for this drag.
			if (System.Math.Abs(_deltaY) >= _m_fTriggerDragActorHeightDis ||
				System.Math.Abs(_deltaX) >= _m_fTriggerDragActorWidthDis)
			{
				_m_bIsDragingActor = true;
				_m_bIsDragingActorEnable = false;
			}
			else
			{
				if (_distX >= _m_fTriggerAddActorWidthDis)
				{
					if (_distX <= _m_fDragFirstAddActorDis)
					{
						_m_iDragAddActorNum = 1;
					}
					else
					{
						// With a first-add distance of 200 and an interval of 100, a drag of 350
						// gives Ceiling(1.5) = 2. Any distance from the add trigger up to 200
						// gives 1.
						_m_iDragAddActorNum = (int)System.Math.Ceiling((_distX - _m_fDragFirstAddActorDis) / _m_fDragAddActorDis);
					}

					_m_eDragDir = _deltaX < 0f ? EWCGGGUIDragDirection.LEFT : EWCGGGUIDragDirection.RIGHT;
				}
				else
				{
					_m_eDragDir = EWCGGGUIDragDirection.NONE;
				}
			}
		}

		// A left drag shows the count as negative and a right drag as positive.
		if (_m_eDragDir == EWCGGGUIDragDirection.LEFT)
		{ ShowDragAddActorNum(_m_iDragAddActorNum * -1); }
		else if (_m_eDragDir == EWCGGGUIDragDirection.RIGHT)
		{ ShowDragAddActorNum(_m_iDragAddActorNum); }
		else
		{ HideDragAddActorNum(); }
	}
	public override void _onDragEndSelectButton(Vector2 _position)
	{
		HideDragAddActorNum();

		// Without a prior begin-drag, only the preview is hidden.
		if (!_m_bIsDraging) { return; }

		_m_bIsDraging = false;

		WCGGGUIWndBattleBar.instance.disSelectActor(this);
		if (_m_bIsDragingActor)
		{
			// Placement is confirmed only when stock remains. Selection is cleared in both cases.
			if (_m_cpCardProduce.RealHaveCount > 0) { WCGSingleton<WCGPutActor>.instance.confirmActor(); }
			else { _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*NOSTOCKUNIT")); }

			WCGSingleton<WCGPutActor>.instance.clearSelect();
		}

		_m_eDragDir = EWCGGGUIDragDirection.NONE;
	}

	/// <summary>
	/// This resets the drag like a normal end, but never confirms placement.
	/// </summary>
	public void dragDailure(Vector2 _vec)
	{
		HideDragAddActorNum();

		_m_bIsDraging = false;
		
		WCGGGUIWndBattleBar.instance.disSelectActor(this);
		if (_m_bIsDragingActor)
		{
			WCGSingleton<WCGPutActor>.instance.clearSelect();
		}
		
		_m_eDragDir = EWCGGGUIDragDirection.NONE;
	}
	#endregion

	public void ToProduceCountChg()
	{ playerAnimation("produce_chg"); }
	public void ToProduceDone()
	{
		playerAnimation("produce_done");
	}
	public void onBattleActorProduceDone()
	{
		ToProduceDone();
		GarvaFen.ALUGUICommon.setGameObjEnable(wnd.sfxGo, true);
	}

	public void onActorBuildingSelected(bool _show)
	{
		GarvaFen.ALUGUICommon.setGameObjEnable(wnd.selectSfxGo, _show);
	}

	#region
	void ShowDragAddActorNum(int _num)
	{
		if (null == wnd || null == wnd.dragAddActorNumShowAni) { return; }

		if (_num == 0) { HideDragAddActorNum(); }
		else
		{
			wnd.dragAddActorNumShowAni.SetBool("show", true);
			// The label text is rewritten only when the number changes. HideDragAddActorNum zeroes
			// the cached count, so the next show always writes the label.
			if (_m_iShowOpCount != _num)
			{
				_m_iShowOpCount = _num;
				if (_m_iShowOpCount > 0)
				{
					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtDragAddActorNum, string.Format("+{0}", _m_iShowOpCount));
				}
				else
				{
					// Negative counts already carry their minus sign, so no prefix is added.
					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtDragAddActorNum, string.Format("{0}", _m_iShowOpCount));
				}
			}
		}
	}

	public void HideDragAddActorNum()
	{
		if (null == wnd || null == wnd.dragAddActorNumShowAni) { return; }

		wnd.dragAddActorNumShowAni.SetBool("show", false);
		_m_iShowOpCount = 0;
	}

	#endregion

	protected override void _onPressSelectButton(bool _press, UnityEngine.EventSystems.PointerEventData _eventData)
	{
		if (_press)
		{
			_setTriggerEvent("press");
		}
		else
		{
			_setTriggerEvent("cancel_press");
			// Releasing the press closes any tooltip opened by a long press.
			if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.isEntered)
			{
				_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.hideTip();
			}
		}
	}

	protected override void _onLongPressSelectButton()
	{
		// While a premise building exists, the card is grayed and no tooltip is shown.
		if (_m_alPremise != null)
		{
			return;
		}
		
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.showActorTooltip(_m_cpCardProduce.ActorData, _m_cpCardProduce.level, _m_alCondition);
	}
}
