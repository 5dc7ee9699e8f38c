/*
 * Drives one building card in the battle bar: setBuildingInfo stores the building (and, for
 * producer buildings, its produced unit) and refreshes the icon, the unlock lock state and the
 * home-level tip. A tap selects the card through WCGGGUIWndBattleBar, and dealSelectOp turns the
 * selection into a create-building stage operation. A drag runs begin, move and end: begin checks
 * the unlock and records the start point, and moves past a screen-fraction threshold select the
 * card and steer the placement preview. End hands the drop point to the DargBuildingEnd callback,
 * while dragDailure rolls everything back. Two flags track this: one for a drag that started, one
 * for a drag that crossed the threshold.
 */
using System;
using GarvaFen;

public class WCGGGUIWndBattleGridBuildingItem:_ATWCGGGUIWndBattleGridItem<WCGGGUIMonoBattleGridBuildingItem>
{
	/// <summary>
	/// Set only by setBuildingInfo; it feeds every unlock check, the tooltip and the created stage
	/// operation.
	/// </summary>
	private WCGActorRefObj _m_arBuildingRefObj;
	// 创建的建筑等级
	private Int32 _m_iLevel;
	private WCGActorLevel _m_alBuildingLevel;
	// 是否在拖拽
	private Boolean _m_bIsDraging = false;
	// 建筑是否为生成者建筑
	private Boolean _m_bIsProduceBuilding = false;
	// 生成建筑的目标
	private WCGActorRefObj _m_arProduceActorRefObj;
	private WCGActorLevel _m_alProduceActorLevel;
	// 拖拽建筑完成的回调
	private Action<UnityEngine.Vector2, WCGGGUIWndBattleGridBuildingItem> _m_aDargBuildingEnd;

	private WCGGuiWndSprite _m_wtSpriteProductArms;
	// 拖拽信息
	private Boolean _m_bIsDragingBuilding = false;
	private UnityEngine.Vector2 _m_vBeginPos;
	/// <summary>
	/// Defaults to a tenth of the screen (1920 px wide gives 192 px), but _onItemInit overwrites
	/// both with the window's rates.
	/// </summary>
	private Single _m_fDragMinDisX = UnityEngine.Screen.width / 10.0f;
	private Single _m_fDragMinDisY = UnityEngine.Screen.height / 10.0f;

	public WCGGGUIWndBattleGridBuildingItem(WCGGGUIMonoBattleGridBuildingItem _wnd) :
		base(_wnd)
	{
		_m_bIsProduceBuilding = false;
	}

    public Action<UnityEngine.Vector2, WCGGGUIWndBattleGridBuildingItem> DargBuildingEnd
    {
        set { _m_aDargBuildingEnd = value; }
        get { return _m_aDargBuildingEnd; }
    }

	public override WCGActorRefObj ActorRefObj
	{
		get
		{
			return _m_arBuildingRefObj;
		}
	}

	public override WCGActorLevel ActorLevel
	{
		get
		{
			return _m_alBuildingLevel;
		}
	}

	public WCGActorRefObj ProduceActorRefObj
	{
		get
		{
			return _m_arProduceActorRefObj;
		}
	}

	public WCGActorLevel ProduceActorLevel
	{
		get
		{
			return _m_alProduceActorLevel;
		}
	}

    public Boolean IsProduceBuilding {
        get
        {
            return _m_bIsProduceBuilding;
        }
    }

	protected override void _onItemInit()
	{
		if (null != wnd.imgProductArms)
		{
			_m_wtSpriteProductArms = new WCGGuiWndSprite(wnd.imgProductArms);
		}

		// A rate of 0 yields a threshold of 0, which the drag test treats as "ignore this axis"
		// rather than "trigger at once".
		_m_fDragMinDisX = UnityEngine.Screen.width * wnd.dragTriggerWidthRate;
		_m_fDragMinDisY = UnityEngine.Screen.height * wnd.dragTriggerHeightRate;
        
        ALUGUICommon.combineBtnClick(wnd.btnReplace, _onClickReplaceButton);
	}

	protected override void _onItemReset()
	{
		if (null != _m_wtSpriteProductArms)
		{
			// Reset drops only the texture so the sprite wrapper can be reused, whereas discard
			// releases the wrapper and nulls it.
			_m_wtSpriteProductArms.discardTexture();
		}

		// Clearing the callback on reset keeps a recycled item from reporting drops to its
		// previous owner.
		_m_aDargBuildingEnd = null;
	}

	protected override void _onItemDiscard()
	{
		if (null != _m_wtSpriteProductArms)
		{
			_m_wtSpriteProductArms.discard();
		}
		_m_wtSpriteProductArms = null;

		_m_aDargBuildingEnd = null;
	}

	protected override void _onRefresh()
	{
		ALUGUICommon.setGameObjEnable(wnd.productArms, _m_bIsProduceBuilding);
		// The produce icon is the produced unit's small_icon, so the produce target must be set
		// before Refresh runs.
		if (_m_bIsProduceBuilding && null != _m_wtSpriteProductArms)
		{
			_m_wtSpriteProductArms.setTexture(_m_arProduceActorRefObj.small_icon);
		}

		refreshBuildingState();
	}

    public override void _refreshHomeLv()
    {
        if (null != _m_wtHomeLv && null != _m_arBuildingRefObj)
        {
            // A recommend_condition of 0 hides the home-level badge and clears the tip; any other
            // value shows blood_icon and passes the condition into the localized unlock text.
            if (_m_arBuildingRefObj.recommend_condition == 0)
            {
                ALUGUICommon.setGameObjEnable(wnd.homeLvGo, false);
                ALUGUICommon.setLabelTxt(wnd.txtUnlockTip, String.Empty);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.homeLvGo, true);
                _m_wtHomeLv.setTexture(_m_arBuildingRefObj.blood_icon);
                ALUGUICommon.setLabelTxt(wnd.txtUnlockTip,
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage("$*level_unlock_main_city", _m_arBuildingRefObj.recommend_condition));
            }
        }
    }

    public override void refreshProgress()
    {

    }

	public override StageOperation dealSelectOp()
	{
		// A locked building shows a notice and returns null without changing the stage operation.
		if (!_AWCGGStageBattle.instance.BattleMgr.SelfTeam.isUnlockBuilding(_m_arBuildingRefObj))
		{
			_AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*building_still_unlock"));
			return null;
		}

		StageOperation aCreateOp = null;
		// Producer buildings pass the produced unit's level, not the building's own level.
		if (_m_bIsProduceBuilding)
		{
			aCreateOp = new CreateActorBuildingStageOp(_m_btTeam, _m_arBuildingRefObj, _m_alProduceActorLevel);
		}
		else
		{
			aCreateOp = new CreateBuildingStageOp(_m_btTeam, _m_arBuildingRefObj, _m_alBuildingLevel);
		}

		// 进入创建建筑
		_AWCGGStageBattle.instance.SetOperationState(aCreateOp);

		return aCreateOp;
	}

	
	protected override void _onClickSelectButton(UnityEngine.GameObject _go)
	{
		WCGGGUIWndBattleBar.instance.setSelectBuilding(this);
	}

	protected override void _onClickCacncelButton(UnityEngine.GameObject _go)
	{
		WCGGGUIWndBattleBar.instance.disSelectBuilding(this);
	}

	public void setBuildingInfo(WCGGGUIWndBattleGridBuildingItemData _data)
	{
		_m_arBuildingRefObj = _data.actorRefObj;
		_m_iLevel = _data.level;
		_m_alBuildingLevel = _data.actorLevel;
		_m_bIsProduceBuilding = _data.isProduceBuilding;
		if (null != _data.cardProduce)
		{
			_m_arProduceActorRefObj = _data.cardProduce.ActorData;
			_m_alProduceActorLevel = _data.cardProduce.ActorLevel;
		}
        
		Refresh();
	}

	public void refreshBuildingState()
	{
		// Passes true when the building is unlocked and false when it is still locked.
		if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.isUnlockBuilding(_m_arBuildingRefObj))
		{
			setAnimLockState(true);
		}
		else
		{
			setAnimLockState(false);
		}
	}

	public override void _onBeginDragSelectButton(UnityEngine.Vector2 _position)
	{
		// 是否解锁该建筑
		if (!_AWCGGStageBattle.instance.BattleMgr.SelfTeam.isUnlockBuilding(_m_arBuildingRefObj))
		{
			_AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*building_still_unlock"));
			return;
		}

		// 显示拖拽的取消栏
		WCGGGUIWndBattleDragCancel.instance.chgViewType(DragCancelType.DRAG_BUILDING);
		
		// Beginning a drag only records the start and flags; selection waits until the move
		// crosses the threshold.
		_m_vBeginPos = _position;
		_m_bIsDraging = true;
		// 重置拖拽标记
		_m_bIsDragingBuilding = false;

        if (null != _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos)
        {
            _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos(_position);
        }
	}

	public override void _onDragSelectButton(UnityEngine.Vector2 _position)
	{
		if (!_m_bIsDraging)
		{
			return;
		}

		// Each axis is measured from the start point: begin at (100,100) with an X threshold of
		// 192, a move to (250,100) gives 150 and deselects, and a move to (300,100) gives 200 and
		// selects.
		Single fDisX = _position.x - _m_vBeginPos.x;
		Single fDisY = _position.y - _m_vBeginPos.y;

		// 进入拖拽状态
		if ((_m_fDragMinDisX != 0.0f && Math.Abs(fDisX) >= _m_fDragMinDisX) ||
			(_m_fDragMinDisY != 0.0f && Math.Abs(fDisY) >= _m_fDragMinDisY))
		{
			// 设置拖拽时的建筑选中状态
			if (!_m_bIsDragingBuilding)
			{
				// If the bar refuses the selection, the flag stays false, so the next move tries
				// again.
				if (!WCGGGUIWndBattleBar.instance.setSelectBuilding(this))
				{
					return;
				}

				// 显示取消拖拽的部分显示
                if (null != _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleSetCancelRecShow)
                {
                    _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleSetCancelRecShow(true);
                }
				_m_bIsDragingBuilding = true;

				if (null != WCGGGUIWndBlood.instance.createBuildingOpBar)
				{
					WCGGGUIWndBlood.instance.createBuildingOpBar.hideWnd();
				}
			}

			if (_m_bIsDragingBuilding)
			{
				// The placement preview follows the pointer on every move once past the threshold.
				WCGSingleton<WCGCreateBuilding>.instance.refreshCreatePos(_position, 6);
			}

            if (null != _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos)
            {
                _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos(_position);
            }
		}
		else
		{
			// Moving back inside the threshold deselects and clears the flag, so crossing it again
			// reselects and re-hides the op bar.
			WCGGGUIWndBattleBar.instance.disSelectBuilding(this);

			_m_bIsDragingBuilding = false;

            if (null != _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleSetCancelRecShow)
            {
                _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleSetCancelRecShow(false);
            }
		}
	}

	public override void _onDragEndSelectButton(UnityEngine.Vector2 _position)
	{
		// 需要先判断是否是拖拽状态
		if (!_m_bIsDraging)
		{
			return;
		}

		// The callback fires only for drags that crossed the threshold, so short drags end without
		// placing anything.
		if (_m_bIsDragingBuilding && null != _m_aDargBuildingEnd)
		{
			_m_aDargBuildingEnd(_position, this);
		}

		// Flags are cleared after the callback, so the callback can still see this item in its
		// dragging state.
		_m_bIsDraging = false;
		_m_bIsDragingBuilding = false;

        if (null != _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos)
        {
            _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos(_position);
        }
	}

	public void dragDailure(UnityEngine.Vector2 _vec)
	{
		// Full rollback after a failed drop: deselect, hide the cancel bar, return to
		// NormalStageOp and clear both drag flags.
		WCGGGUIWndBattleBar.instance.disSelectBuilding(this);

		// 隐藏拖拽取消栏
		WCGGGUIWndBattleDragCancel.instance.chgViewType(DragCancelType.NONE);

		// 返回造兵
		_AWCGGStageBattle.instance.SetOperationState(new NormalStageOp());

		_m_bIsDraging = false;
		_m_bIsDragingBuilding = false;

        if (null != _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos)
        {
            _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos(_vec);
        }
	}

	protected override void _onPressSelectButton(Boolean _press,
        UnityEngine.EventSystems.PointerEventData _eventData)
	{
		// 按下时设置状态
		if (_press)
		{
			// These trigger names must match the item's animator states.
			_setTriggerEvent("press");
		}
		// 松开按压状态
		else
		{
			_setTriggerEvent("cancel_press");

			// 位于tooltip界面则关闭
            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.isEntered)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.hideTip();
            }
		}
	}

	protected override void _onLongPressSelectButton()
	{
        // The tooltip uses the plain integer level, not the WCGActorLevel object.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.
            showBuildingToolTip(_m_arBuildingRefObj, _m_iLevel);
	}

	
    private void _onClickReplaceButton(UnityEngine.GameObject _go)
	{
		// 进入建筑替换界面	
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuildingReplace>.instance.enterScene();    
    }
}
