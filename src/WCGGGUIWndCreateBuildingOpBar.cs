/*
 * Drives the floating confirm and cancel bar shown while a building is being placed. Dragging the
 * confirm button moves the building through WCGCreateBuilding, and a click with no drag since the
 * last press confirms the build, returning the stage to NormalStageOp on success.
 * ShowBuildingOpBar refreshes the cost items, grays or restores the buttons depending on whether
 * the spot and resources allow building, and moves the bar above the building. Init must run
 * first, since it creates the cost item list and captures the team.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;

public class WCGGGUIWndCreateBuildingOpBar : _ATALBasicUISubWnd<WCGGGUIMonoCreateBuildingOpBar>
{
	/// <summary>
	/// Set by every drag event and cleared when the confirm button is pressed down. A press, drag
	/// and release therefore moves the building without confirming it, while a plain press and
	/// release confirms.
	/// </summary>
	private bool _m_bInDrag;

	private List<WCGGGUIWndCommonBattleResItem> resCostUIItemList;

	private WCGGGUIWndCommonBattleResItem tempResUIItem;

	protected WCGBattleTeam _m_btTeam;

	public WCGGGUIWndCreateBuildingOpBar(WCGGGUIMonoCreateBuildingOpBar _wnd)
		: base(_wnd)
	{
	}

	protected override void _onShowWnd()
	{
	}

	protected override void _onHideWnd()
	{
	}

	protected override void _onReset()
	{
		resCostUIItemList.Clear();
	}

	protected override void _onDiscard()
	{
		resCostUIItemList.Clear();
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}
		ALUGUICommon.combineBtnClick(wnd.btnConfirm, _onClickConfirmBtn);
		ALUGUICommon.combineBtnPress(wnd.btnConfirm, _onPressBuilding);
		ALUGUICommon.combineBeginDrag(wnd.btnConfirm, _onBeginDrag);
		ALUGUICommon.combineEndDrag(wnd.btnConfirm, _onEndDrag);
		ALUGUICommon.combineDrag(wnd.btnConfirm, _onDragBuilding);
		ALUGUICommon.combineBtnClick(wnd.btnCancel, _onClickCancel);
		// Created only here; reset and discard clear it, so they need init to have run.
		resCostUIItemList = new List<WCGGGUIWndCommonBattleResItem>();
		if (wnd.costResList != null)
		{
			WCGGGUIMonoCommonBattleResItem resItemMono = null;
			for (int i = 0; i < wnd.costResList.Count; i++)
			{
				resItemMono = wnd.costResList[i];
				if (!(resItemMono == null))
				{
					tempResUIItem = new WCGGGUIWndCommonBattleResItem(resItemMono);
					resCostUIItemList.Add(tempResUIItem);
				}
			}
		}
		_m_btTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
		setScale();
	}

	public void setTextContent(List<WCGActorCost> costlist)
	{
		if (costlist != null && costlist.Count != 0)
		{
			_refreshResCost(_m_btTeam, costlist);
		}
	}

	/// <summary>
	/// Pairs costs with cost items by index and shows each filled item with its amount, colored by
	/// whether the team can afford it. It then hides the items after the shown count. Costs beyond
	/// the item count are dropped; with two costs and four items, items 0 and 1 show and items 2
	/// and 3 hide.
	/// </summary>
	private void _refreshResCost(WCGBattleTeam _team, List<WCGActorCost> _actorCostList)
	{
		WCGActorCost actorCost = null;
		int shownCount = 0;
		for (int i = 0; i < _actorCostList.Count; i++)
		{
			if (i >= resCostUIItemList.Count)
			{
				break;
			}
			actorCost = _actorCostList[i];
			if (actorCost == null)
			{
				continue;
			}
			tempResUIItem = resCostUIItemList[i];
			tempResUIItem.showWnd();
			tempResUIItem.setBattleResItem(actorCost.cost_resource_type, actorCost.produce_cost);
			tempResUIItem.refreshTextColor(_team.ResourceMgr.OperationEnough(actorCost.cost_resource_type, actorCost.produce_cost));
			shownCount++;
		}
		for (int j = shownCount; j < resCostUIItemList.Count; j++)
		{
			tempResUIItem = resCostUIItemList[j];
			if (!(tempResUIItem == null))
			{
				tempResUIItem.hideWnd();
			}
		}
	}

	public void refreshResTextContent(WCGBattleTeam _team, List<WCGActorCost> _actorCost)
	{
		_refreshResCost(_m_btTeam, _actorCost);
	}

	private void _onClickCancel(GameObject _go)
	{
		_AWCGGStageBattle.instance.SetOperationState(new NormalStageOp());
	}

	private void _onBeginDrag(Vector2 obj)
	{
		WCGSingleton<WCGCreateBuilding>.instance.StartDragBuilding();
	}

	private void _onEndDrag(Vector2 obj)
	{
		WCGSingleton<WCGCreateBuilding>.instance.EndDragBuilding();
	}

	private void _onPressBuilding(bool arg1, PointerEventData arg2)
	{
		// A true arg1 clears the drag flag; AddOpSerialize runs for both true and false.
		if (arg1)
		{
			_m_bInDrag = false;
		}
		WCGSingleton<WCGCreateBuilding>.instance.AddOpSerialize();
	}

	private void _onDragBuilding(Vector2 _position)
	{
		_m_bInDrag = true;
		WCGSingleton<WCGCreateBuilding>.instance.chgScreenPos(_AALMonoMain.instance.getVectorFromUI(_position), 6);
	}

	private void _onClickConfirmBtn(GameObject _go)
	{
		if (!_m_bInDrag)
		{
			if (!WCGSingleton<WCGCreateBuilding>.instance.ConfirmBuilding())
			{
				_AWCGGStageBattle.instance.noticeResNotEnough();
				_AWCGGStageBattle.instance.noticeBuildingBuildFail(WCGSingleton<WCGCreateBuilding>.instance.buildingData.buildingRef.id);
			}
			else
			{
				_AWCGGStageBattle.instance.SetOperationState(new NormalStageOp());
			}
		}
	}

	public void setScale(float _scale = 1f)
	{
		if (!(null == wnd))
		{
			// A non-positive bound disables that side of the clamp; with maxScale 1.2 and minScale
			// 0.8, a requested 1.5 becomes 1.2 and 0.5 becomes 0.8.
			if (wnd.maxScale > 0f)
			{
				_scale = Mathf.Min(_scale, wnd.maxScale);
			}
			if (wnd.minScale > 0f)
			{
				_scale = Mathf.Max(_scale, wnd.minScale);
			}
			ALUGUICommon.setUIObjScale(wnd, _scale);
		}
	}

	public void setBuildBtnEnable(bool _enable)
	{
		if (_enable)
		{
			for (int i = 0; i < wnd.grayImgList.Count; i++)
			{
				WCGGameCommonInfo.disgrayImage(wnd.grayImgList[i]);
			}
		}
		else
		{
			for (int j = 0; j < wnd.grayImgList.Count; j++)
			{
				WCGGameCommonInfo.grayImage(wnd.grayImgList[j]);
			}
		}
	}

	public void ShowBuildingOpBar(WCGBattleTeam _team, DLMapPos _pos, _AWCGCreateBuildingDataObj _buildingDateObj, WCGActorView _actorView)
	{
		refreshResTextContent(_team, _buildingDateObj.buildingLevel.produce_cost);
		// The buttons keep their normal look only when the map says the spot is buildable, the
		// spot lies in the team group's area and the team can pay the level's produce cost; any
		// failed check grays them.
		if (_AWCGGStageBattle.instance.BattleMgr.Map.Buildable(_pos, _buildingDateObj.buildingRef) && _AWCGGStageBattle.instance.BattleMgr.Map.BuildingInGroupArea(_pos, _team.GroupObj.id, _buildingDateObj.buildingRef) && _team.ResourceMgr.OperationEnough(_buildingDateObj.buildingLevel.produce_cost))
		{
			setBuildBtnEnable(true);
		}
		else
		{
			setBuildBtnEnable(false);
		}
		Vector3 worldPos;
		if (_actorView != null)
		{
			worldPos = new Vector3(_pos.ToVector3().x + _actorView.ViewPosAdditionValue.x, _pos.ToVector3().y, _pos.ToVector3().z + _actorView.ViewPosAdditionValue.z);
		}
		else
		{
			worldPos = _pos.ToVector3();
		}
		// Lifts the anchor by height/120 world units, so a height of 240 raises it by 2.
		worldPos.y += _buildingDateObj.height / 120f;
		// Projects the world point through the control camera to the screen, converts that to UI
		// space and places the bar there.
		Vector2 uiPos = _AALMonoMain.instance.swapUIVector(WCGCameraController.instance.controlCamera.WorldToScreenPoint(worldPos));
		ALUGUICommon.setUIPos(getGameObj(), uiPos);
	}
}
