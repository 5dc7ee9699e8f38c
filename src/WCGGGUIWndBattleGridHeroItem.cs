/*
 * A UI item for one hero slot in the battle bar. setHeroRef binds a hero info record and its team,
 * and the refresh methods copy that hero's state into animator parameters, gray overlays, cost
 * items, progress bars and the skill button. Input callbacks are wired in _onWndInitDone. A tap or
 * drag on the select button picks a SelectMode, hands the selection to the battle bar and the
 * placement singletons, and a drag end confirms it. Pressing the view or skill button bumps a
 * serial and queues a task that keeps the camera on the hero while the press lasts. setHeroRef
 * must run before the refresh and input paths, because they read the hero info and team directly.
 */
using GarvaFen;
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
// 战斗界面左侧地步 的英雄栏 类
public class WCGGGUIWndBattleGridHeroItem : _ATALBasicUISubWnd<WCGGGUIMonoBattleGridHeroItem>
{

	/// <summary>
	/// Image wrappers exist only when the mono has the matching image component, so each may stay
	/// null; they stay hidden until setHeroRef supplies textures.
	/// </summary>
	private WCGGuiWndTexture _m_wtTexHero;
	private WCGGuiWndTexture _m_wtTexBuild;
	private WCGGuiWndSprite _m_wtIconSKill;

	/// <summary>
	/// Population cost display, enabled by _refreshHumanCost only when the hero's cost_population
	/// is above zero.
	/// </summary>
	private WCGGGUIWndCommonBattleResItem _m_wHumanCostSubWnd;
	/// <summary>
	/// Pool of resource cost items built once from wnd.costResList, with null entries skipped;
	/// _refreshResCost fills it by index and hides the leftovers.
	/// </summary>
	private List<WCGGGUIWndCommonBattleResItem> resCostUIItemList;
	// 英雄信息 类
	private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo;

	/// <summary>
	/// Ref of the actor named by actorLevel.condition_actor, looked up in setHeroRef; its icon
	/// fills the building image.
	/// </summary>
	private WCGActorRefObj _m_sConditionRef;

	/// <summary>
	/// The hero state last applied by setHeroUIView, used to pick the matching state UI entry.
	/// </summary>
	private EWCGHeroState _m_eCurShowState;

	private WCGBattleTeam _m_btTeam;
	/// <summary>
	/// Scratch reference reused by the pool loops; it holds whichever item was touched last.
	/// </summary>
	private WCGGGUIWndCommonBattleResItem tempResUIItem;
    private RectTransform _m_rtUseSkillRect;
	/// <summary>
	/// Decided when a select tap or drag begins; it chooses which placement singleton the drag
	/// drives and which one onDisSelect clears.
	/// </summary>
	private SelectMode _m_eMode = SelectMode.NONE;

	/// <summary>
	/// Drag thresholds in pixels; the tenth-of-screen default is replaced in _onWndInitDone by
	/// screen size times the mono's rates, e.g. width 1920 with rate 0.1 gives 192.
	/// </summary>
	private float _m_fDragMinDisX = Screen.width / 10f;

	private float _m_fDragMinDisY = Screen.height / 10f;

	/// <summary>
	/// True while the view or skill button is held; the camera-follow task stops on its next frame
	/// once this turns false.
	/// </summary>
	private bool _m_bFixedView = false;

	/// <summary>
	/// Bumped on every press and release of the view or skill button; a queued follow task runs
	/// only while its own serial equals this, so each new press retires the older tasks.
	/// </summary>
	private long _m_lSerialize = 0;
    //开始位置
    private Vector2 _m_vStartDragPos;

	/// <summary>
	/// Reused vector holding the skill indicator offset on the ground plane (x, 0, z).
	/// </summary>
	private Vector3 _m_vTmpPos;

	/// <summary>
	/// Screen point where the select drag began; drag offsets for the threshold test are measured
	/// from here.
	/// </summary>
	private Vector2 _m_vBeginPos;
	// 构造函数
	public WCGGGUIWndBattleGridHeroItem(WCGGGUIMonoBattleGridHeroItem _wnd) : base(_wnd)
	{
	}
	public WCGActorHeroMgr.WCGActorHeroInfo HeroInfo
	{
		get
		{
			return _m_hiHeroInfo;
		}
	}
	public WCGActorRefObj ConditionRef
	{
		get
		{
			return _m_sConditionRef;
		}
	}

    // 显示 界面 方法
    public override void showWnd()
	{
	}
    // 隐藏 界面 方法

    public override void hideWnd()
	{
	}

	protected override void _onShowWnd()
	{
	}

	protected override void _onHideWnd()
	{
	}

	/// <summary>
	/// Releases the textures but keeps the wrappers so the item can be bound again; clearing the
	/// fixed-view flag makes any running follow task quit.
	/// </summary>
	protected override void _onReset()
	{
		if (_m_wtTexHero != null)
		{
			_m_wtTexHero.discardTexture();
		}
		if (_m_wtIconSKill != null)
		{
			_m_wtIconSKill.discardTexture();
		}
		if (_m_wtTexBuild != null)
		{
			_m_wtTexBuild.discardTexture();
		}
		_m_bFixedView = false;
	}

	/// <summary>
	/// Unlike _onReset, this discards the wrappers and the population sub window and drops the hero
	/// info, which also makes a queued follow task return at its first null check.
	/// </summary>
	protected override void _onDiscard()
	{
		if (_m_wtTexHero != null)
		{
			_m_wtTexHero.discard();
		}
		_m_wtTexHero = null;
		if (_m_wtIconSKill != null)
		{
			_m_wtIconSKill.discard();
        }
		_m_wtIconSKill = null;
		if (_m_wtTexBuild != null)
		{
			_m_wtTexBuild.discard();
		}
		_m_wtTexBuild = null;
		if (_m_wHumanCostSubWnd != null)
		{
			_m_wHumanCostSubWnd.discard();
		}
		_m_wHumanCostSubWnd = null;
		_m_hiHeroInfo = null;
		_m_bFixedView = false;
	}

	/// <summary>
	/// Builds the optional image wrappers, wires every input callback, derives the drag thresholds
	/// and fills the cost item pool; nothing happens when the mono is missing.
	/// </summary>
	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		if (null != wnd.rImagIcon)
		{
			_m_wtTexHero = new WCGGuiWndTexture(wnd.rImagIcon);
			_m_wtTexHero.hideWnd();
		}

		if (null != wnd.imgSkill)
		{
			_m_wtIconSKill = new WCGGuiWndSprite(wnd.imgSkill);
			_m_wtIconSKill.hideWnd();
		}

		if (null != wnd.imageBuild)
		{
			_m_wtTexBuild = new WCGGuiWndTexture(wnd.imageBuild);
			_m_wtTexBuild.hideWnd();
		}

		ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
		ALUGUICommon.combineBtnClick(wnd.btnCancelBuilding, _onClickCancelButton);
		// Drags on dragOpGo follow the same mode rules as the select click, but selection waits
		// until the drag passes the threshold.
		ALUGUICommon.combineBeginDrag(wnd.dragOpGo, _onBeginDragSelectButton);
		ALUGUICommon.combineDrag(wnd.dragOpGo, _onDragSelectButton);
		ALUGUICommon.combineEndDrag(wnd.dragOpGo, _onDragEndSelectButton);

		ALUGUICommon.combineBtnClick(wnd.cancelSelectBtn, _onClickCancelSelectButton);
		// Long press opens the actor tooltip, and _onPressButton closes it on release.
		ALUGUICommon.combineBtnPress(wnd.btnSelect, _onPressButton);
		ALUGUICommon.combineBtnLongPress(wnd.btnSelect, _onLongPressSelectButton);

		ALUGUICommon.combineBtnClick(wnd.btnRelive, _onClickReliveButton);
		ALUGUICommon.combineBtnClick(wnd.btnCancelRelive, _onClickCancelReliveButton);
		ALUGUICommon.combineBtnPress(wnd.btnView, _onPressViewButton);
		// The skill button takes both press and drag: the press enters the skill operation, the
		// drag moves the indicator, and the release is forwarded to the battle bar.
		ALUGUICommon.combineBtnPress(wnd.btnUseSkill, _onPressUseSkillButton);
		ALUGUICommon.combineBeginDrag(wnd.btnUseSkill, _onBeginDragSkillButton);
		ALUGUICommon.combineDrag(wnd.btnUseSkill, _onDragSkillButton);
		ALUGUICommon.combineEndDrag(wnd.btnUseSkill, _onDragEndSkillButton);

		// A rate of zero yields a zero threshold, which _onDragSelectButton treats as turning that
		// axis off.
		_m_fDragMinDisX = Screen.width * wnd.dragTriggerWidthRate;
		_m_fDragMinDisY = Screen.height * wnd.dragTriggerHeightRate;
		_m_bFixedView = false;

		if (wnd.monoHumanCost != null)
		{
			_m_wHumanCostSubWnd = new WCGGGUIWndCommonBattleResItem(wnd.monoHumanCost);
		}
		resCostUIItemList = new List<WCGGGUIWndCommonBattleResItem>();
		if (wnd.costResList != null)
		{
            WCGGGUIMonoCommonBattleResItem item = null;
			for (int i = 0; i < wnd.costResList.Count; i++)
			{
				item = wnd.costResList[i];
				if (item == null)
				{
					continue;
				}
				tempResUIItem = new WCGGGUIWndCommonBattleResItem(item);
				resCostUIItemList.Add(tempResUIItem);
			}
		}
		// btnUseSkill is required here; its rect is the reference space for the skill tracking
		// tag.
		_m_rtUseSkillRect = wnd.btnUseSkill.GetComponent<RectTransform>();
	}

	/// <summary>
	/// The animator state and lock flags are set first, then the gray look. With no condition, gray
	/// follows whether the team can unlock heroes; otherwise it follows the state UI entry's isGray
	/// flag, and is off when there is no entry.
	/// </summary>
	public void setHeroUIView()
	{
		if (null == wnd)
		{
			return;
		}
		_setAnimState(_m_hiHeroInfo.heroState);
		_refreshHeroLockState();
		_m_eCurShowState = _m_hiHeroInfo.heroState;
		WCGGGUIMonoHeroStateUI stateInfo = wnd.getStateInfo(_m_eCurShowState);

		if (_m_hiHeroInfo.condition == null)
		{
			if (!_m_btTeam.CanUnlockHero())
			{
				_setItemGray(true);
			}
			else
			{
				_setItemGray(false);
			}
		}
		else
		{
			if (stateInfo != null)
			{
				_setItemGray(stateInfo.isGray);
			}
			else
			{
				_setItemGray(false);
			}
		}
		refreshStateInfo();
		refreshUnitCost();
		_refreshHumanCost();
	}

	public void disFixedView()
	{
		_m_bFixedView = false;
	}

	public void refreshHumanCost()
	{
		_refreshHumanCost();
	}

	/// <summary>
	/// Shows the population cost only when it is positive; the text color reflects whether the team
	/// has that much population.
	/// </summary>
	private void _refreshHumanCost()
	{
		if (_m_hiHeroInfo.actorLevel.cost_population > 0)
		{
			ALUGUICommon.setGameObjEnable(wnd.humancost, true);
			if (_m_wHumanCostSubWnd != null)
			{
				_m_wHumanCostSubWnd.setBattleResItem(EWCGTeamPropertyType.POPULATION, _m_hiHeroInfo.actorLevel.cost_population.ToString(), string.Empty);
				_m_wHumanCostSubWnd.refreshTextColor(_m_btTeam.isPopulationEnough(_m_hiHeroInfo.actorLevel.cost_population));
			}
		}
		else
		{
			ALUGUICommon.setGameObjEnable(wnd.humancost, false);
		}
	}

	/// <summary>
	/// Three animator bools encode three cases. No condition and no premise: can_build is true and
	/// enough follows the team unlock check. No condition but a premise: only building is true. A
	/// condition: all are false.
	/// </summary>
	public void _refreshHeroLockState()
	{
		if (_m_hiHeroInfo.condition == null)
		{
			if (_m_hiHeroInfo.premise == null)
			{
				_setBoolEvent("enough", _m_btTeam.CanUnlockHero());
				_setBoolEvent("can_build", true);
				_setBoolEvent("building", false);
			}
			else
			{
				_setBoolEvent("enough", false);
				_setBoolEvent("can_build", false);
				_setBoolEvent("building", true);
			}
		}
		else
		{
			_setBoolEvent("enough", false);
			_setBoolEvent("building", false);
			_setBoolEvent("can_build", false);
		}
	}

	/// <summary>
	/// Passes the enum's integer value as the animator's state parameter, so the animator's
	/// transitions depend on EWCGHeroState's numbering. These animator helpers do nothing when the
	/// mono or its animator is missing.
	/// </summary>
	private void _setAnimState(EWCGHeroState _heroState)
	{
		if (null == wnd || wnd.anim == null)
		{
			return;
		}

		wnd.anim.SetInteger("state", (int) _heroState);
	}

	private void _setTriggerEvent(string _eventStr)
	{
		if (null == wnd || wnd.anim == null)
		{
			return;
		}

		wnd.anim.SetTrigger(_eventStr);
	}

	private void _setBoolEvent(string _name, bool _isSelect)
	{
		if (null == wnd || wnd.anim == null)
		{
			return;
		}

		wnd.anim.SetBool(_name, _isSelect);
	}

	private void _resetTriggerEvent(string _eventStr)
	{
		if (null == wnd || wnd.anim == null)
		{
			return;
		}

		wnd.anim.ResetTrigger(_eventStr);
	}

	/// <summary>
	/// Applies the gray or normal look to every image in grayImgList, which must not be null.
	/// </summary>
	protected void _setItemGray(bool _gray)
	{
		if (_gray)
		{
			for (int i = 0; i < wnd.grayImgList.Count; i++)
			{
				WCGGameCommonInfo.grayImage(wnd.grayImgList[i]);
			}
		}
		else
		{
			for (int i = 0; i < wnd.grayImgList.Count; i++)
			{
				WCGGameCommonInfo.disgrayImage(wnd.grayImgList[i]);
			}
		}
	}

	/// <summary>
	/// The CD bar comes from the skill's CD progress, and the skill icon is grayed until checkCD
	/// passes; the icon is only updated when the CD bar exists. Energy is stored with 10000 as
	/// full, so SpPer 2500 gives a quarter bar.
	/// </summary>
	private void _setActiveEnergyProgress()
	{
		if (wnd == null)
		{
			return;
		}
		if (_m_hiHeroInfo.actorLogic == null || _m_hiHeroInfo.actorSkill == null)
		{
			return;
		}
		if (wnd.imgCDProgress != null)
		{
			wnd.imgCDProgress.setSliderScale(_m_hiHeroInfo.actorSkill.getCDProgress());
			if(null!= _m_wtIconSKill)
			{
				if(_m_hiHeroInfo.actorSkill.checkCD())
				{
					_m_wtIconSKill.disGray();
				}
				else
				{
					_m_wtIconSKill.gray();
				}
			}
		}
		if (wnd.imgEnergyRate != null)
		{
			wnd.imgEnergyRate.setSliderScale(_m_hiHeroInfo.actorLogic.valueMgr.SpPer / 10000f);
		}
	}

	/// <summary>
	/// The whole bar is scaled to zero when there is no shield and both HP and SP are at their
	/// maximums; any damage, missing SP or shield shows it. The shield slider appears only while
	/// TotalShield is nonzero.
	/// </summary>
	private void _setBloodBarValue()
	{
		if (wnd == null)
		{
			return;
		}
		if (_m_hiHeroInfo == null || _m_hiHeroInfo.actorLogic == null)
		{
			return;
		}
		if (_m_hiHeroInfo.actorLogic.BuffMgr.TotalShield == 0 && _m_hiHeroInfo.actorLogic.valueMgr.HP >= _m_hiHeroInfo.actorLogic.valueMgr.MaxHP && _m_hiHeroInfo.actorLogic.valueMgr.SP >= _m_hiHeroInfo.actorLogic.valueMgr.MaxSP)
		{
			wnd.rectBloodBar.setUIObjScale(0);
		}
		else
		{
			wnd.rectBloodBar.setUIObjScale(1);
		}
		wnd.sldBloodBar.setSliderScale(_m_hiHeroInfo.actorLogic.valueMgr.HpRate);
		if (wnd.sldBlood_shield != null)
		{
			if (_m_hiHeroInfo.actorLogic.BuffMgr.TotalShield == 0)
			{
				wnd.sldBlood_shield.setGameObjEnable(false);
			}
			else
			{
				wnd.sldBlood_shield.setGameObjEnable(true);
				wnd.sldBlood_shield.setSliderScale(_m_hiHeroInfo.actorLogic.valueMgr.SHieldHpRate);
			}
		}
	}

	/// <summary>
	/// Timer text and the skill button update first in every case; the skill-ready effect shows
	/// only when a condition and actor logic exist and SpPer has reached 10000.
	/// </summary>
	public void refreshStateInfo()
	{
		if (_m_hiHeroInfo == null)
		{
			return;
		}
		_refreshHeroCD();
		_refreshHeroSkillState();
		if (_m_hiHeroInfo.condition == null)
		{
			wnd.sfx_skillready_go.setGameObjEnable(false);
		}
		else
		{
			if (_m_hiHeroInfo.actorLogic != null)
			{
				_setActiveEnergyProgress();
				_setBloodBarValue();

				if (_m_hiHeroInfo.actorLogic.valueMgr.SpPer >= 10000f)
				{
					wnd.sfx_skillready_go.setGameObjEnable(true);
				}
				else
				{
					wnd.sfx_skillready_go.setGameObjEnable(false);
				}
			}
			else
			{
				wnd.sfx_skillready_go.setGameObjEnable(false);
			}
		}
	}

	/// <summary>
	/// With no condition and no premise, the production cost of conditionPrimeBuildingLevel is
	/// shown; otherwise only DEATH shows the relive cost, and other states return and leave the
	/// cost items as they were.
	/// </summary>
	public void refreshUnitCost()
    {
		if (_m_hiHeroInfo == null)
		{
			return;
		}

		List<WCGActorCost> _actorCostList = null;
		if (_m_hiHeroInfo.condition == null && _m_hiHeroInfo.premise == null)
		{
			_actorCostList = _m_hiHeroInfo.conditionPrimeBuildingLevel == null ? null : _m_hiHeroInfo.conditionPrimeBuildingLevel.produce_cost;
		}
		else
		{
			if (_m_hiHeroInfo.heroState == EWCGHeroState.DEATH)
			{
				_actorCostList = _m_hiHeroInfo.actorLevel.hero_relive_cost;
			}
			else
			{
				return;
			}
		}
		_refreshResCost(_actorCostList);
	}

	/// <summary>
	/// Fills pool items by list index and hides the rest; costs beyond the pool size are dropped.
	/// For example, 2 costs and 4 items show items 0 and 1 and hide items 2 and 3.
	/// </summary>
	private void _refreshResCost(List<WCGActorCost> _actorCostList)
	{
		if (_actorCostList == null)
		{
			return;
		}
		WCGActorCost temp = null;
		int startUnusedIndex = 0;
		for (int i = 0; i < _actorCostList.Count; i++)
		{
			if (i >= resCostUIItemList.Count)
			{
				break;
			}
			temp = _actorCostList[i];
			if (temp == null)
			{
				continue;
			}
			tempResUIItem = resCostUIItemList[i];
			tempResUIItem.showWnd();
			tempResUIItem.setBattleResItem(temp.cost_resource_type, temp.produce_cost, string.Empty);
            tempResUIItem.refreshTextColor(_m_btTeam.ResourceMgr.OperationEnough(temp.cost_resource_type, temp.produce_cost));
            startUnusedIndex++;
		}
		for (int i = startUnusedIndex; i < resCostUIItemList.Count; i++)
		{
			tempResUIItem = resCostUIItemList[i];
			if (tempResUIItem == null)
			{
				continue;
			}
			tempResUIItem.hideWnd();
		}
	}


	/// <summary>
	/// Times are shown with one decimal and an S suffix, e.g. 3.24 becomes "3.2S". With a premise
	/// but no operation, the text is cleared and the bar emptied; with a condition, only RELIVE_ING
	/// updates the bar and text.
	/// </summary>
	private void _refreshHeroCD()
	{
		if (_m_hiHeroInfo == null)
		{
			return;
		}
		if (_m_hiHeroInfo.condition == null)
		{
			if (_m_hiHeroInfo.premise != null)
			{
				if (_m_hiHeroInfo.premise.OperationInfo == null)
				{
					wnd.txtTime.setLabelTxt(string.Format(string.Empty));
					wnd.opProcess.setSliderScale(0);
				}
				else
				{
					wnd.txtTime.setLabelTxt(string.Format("{0:F1}S", _m_hiHeroInfo.premise.OperationInfo.curOperationTimeLeft));
					wnd.opProcess.setSliderScale(_m_hiHeroInfo.premise.OperationInfo.curOperationDealedRate);
				}
			}
		}
		else
		{
			if (_m_hiHeroInfo.heroState == EWCGHeroState.RELIVE_ING)
			{
				wnd.opProcess.setSliderScale(_m_hiHeroInfo.curProcess);
				wnd.txtTime.setLabelTxt(string.Format("{0:F1}S", _m_hiHeroInfo.curProcessTimeLeft));
			}
		}
	}

	/// <summary>
	/// The button is disabled when the hero has no skill ref or cannot use its skill; it is left
	/// untouched while there is no actor logic.
	/// </summary>
	private void _refreshHeroSkillState()
	{
		if (_m_hiHeroInfo == null || _m_hiHeroInfo.actorLogic == null)
		{
			return;
		}
		if (_m_hiHeroInfo.skillRef == null || !_m_hiHeroInfo.canUseHeroSkill())
		{
			wnd.btnUseSkill.setButtonDisable();
		}
		else
		{
			wnd.btnUseSkill.setButtonEnable();
		}
	}

	/// <summary>
	/// Resets the mode, then selects this item on the battle bar only when a mode is set. CONDTION
	/// applies with no condition or premise and the team able to unlock; HERO applies when a
	/// condition exists and the state is CAN_DISPATCH.
	/// </summary>
	private void _onClickSelectButton(GameObject _go)
	{
		_m_eMode = SelectMode.NONE;
		if (_m_hiHeroInfo.condition == null)
		{
			if (_m_hiHeroInfo.premise == null)
			{
				if (_m_btTeam.CanUnlockHero())
				{
					_m_eMode = SelectMode.CONDTION;
					WCGGGUIWndBattleBar.instance.setSelectHero(this);
				}
				else
				{
					WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*UPGRADEMAINCITY");
				}
			}
		}
		else
		{
			if (_m_hiHeroInfo.heroState == EWCGHeroState.CAN_DISPATCH)
			{
				_m_eMode = SelectMode.HERO;
				WCGGGUIWndBattleBar.instance.setSelectHero(this);
			}
		}
	}

	/// <summary>
	/// Unlike the click handler, this does not reset the mode first, so when neither rule matches,
	/// the mode left by the last click or drag decides the operation. It returns null when the mode
	/// is NONE.
	/// </summary>
	public StageOperation dealSelectOp()
	{
		if (_m_hiHeroInfo.condition == null)
		{
			if (_m_hiHeroInfo.premise == null && _m_btTeam.CanUnlockHero())
			{
				_m_eMode = SelectMode.CONDTION;
			}
		}
		else
		{
			if (_m_hiHeroInfo.heroState == EWCGHeroState.CAN_DISPATCH)
			{
				_m_eMode = SelectMode.HERO;
			}
		}
		StageOperation returnOp = null;
		if (_m_eMode == SelectMode.CONDTION)
		{
			returnOp = new CreateHeroBuildingStageOp(_m_btTeam, _m_hiHeroInfo);
			_AWCGGStageBattle.instance.SetOperationState(returnOp);
		}
		else if (_m_eMode == SelectMode.HERO)
		{
			returnOp = new CreateHeroStageOp(_m_btTeam, _m_hiHeroInfo);
			_AWCGGStageBattle.instance.SetOperationState(returnOp);
		}
		return returnOp;
	}

	public void onSelect()
	{
		_setBoolEvent("move_up", true);
	}

	/// <summary>
	/// Clears the selection on the placement singleton matching the current mode before lowering
	/// the item.
	/// </summary>
	public void onDisSelect()
	{
		if (_m_eMode == SelectMode.CONDTION)
		{
			WCGSingleton<WCGCreateBuilding>.instance.clearSelect();
		}
		else if (_m_eMode == SelectMode.HERO)
		{
			WCGSingleton<WCGPutActor>.instance.clearSelect();
		}
		_setBoolEvent("move_up", false);
	}

	/// <summary>
	/// Leaves any selection operation by switching the stage back to a normal operation.
	/// </summary>
	private void _onClickCancelSelectButton(GameObject _go)
	{
		_AWCGGStageBattle.instance.SetOperationState(new NormalStageOp());
	}

	/// <summary>
	/// Cancels the premise's pending operation; does nothing when there is no premise.
	/// </summary>
	private void _onClickCancelButton(GameObject obj)
	{
		if (_m_hiHeroInfo.premise == null)
		{
			return;
		}
		WCGSingleton<WCGBattleInteract>.instance.CancelOperation(_m_hiHeroInfo.premise);
	}

	/// <summary>
	/// Acts only on release while the tooltip is open, closing it.
	/// </summary>
	private void _onPressButton(bool _isDown, PointerEventData _pointerEventData)
	{
		if (!_isDown && _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.isEntered)
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.hideTip();
			return;
		}
	}

	private void _onLongPressSelectButton()
	{
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.showActorTooltip(_m_hiHeroInfo.actorRef, _m_hiHeroInfo.level, _m_hiHeroInfo.condition);
	}

	private void _onClickReliveButton(GameObject _go)
	{
		WCGSingleton<WCGBattleInteract>.instance.ReliveHero(_m_hiHeroInfo, _m_btTeam);
	}

	private void _onClickCancelReliveButton(GameObject _go)
	{
		WCGSingleton<WCGBattleInteract>.instance.CancelReliveHero(_m_hiHeroInfo, _m_btTeam);
	}

	/// <summary>
	/// Press and release both bump the serial and queue a task. On release the flag is false, so
	/// that task returns at once and the selected actor is cleared.
	/// </summary>
	private void _onPressViewButton(bool _isPress, PointerEventData _eventData)
	{
		_m_lSerialize++;
		_m_bFixedView = _isPress;
		_m_btTeam.ActorMgr.setSelectActor(_m_bFixedView ? _m_hiHeroInfo.actorLogic : null);
		ALMonoTaskMgr.instance.addMonoTask(new WCGGGUIFixedHeroViewMonoTask(_m_lSerialize, this));
	}

	/// <summary>
	/// The camera follow starts before the skill checks, so a rejected press still follows the
	/// hero. On release, the pointer position goes to the battle bar's skill-end callback when one
	/// is set.
	/// </summary>
	private void _onPressUseSkillButton(bool _isPress, PointerEventData _eventData)
	{
		_m_lSerialize++;
		_m_bFixedView = _isPress;
		_m_btTeam.ActorMgr.setSelectActor(_m_bFixedView ? _m_hiHeroInfo.actorLogic : null);
		ALMonoTaskMgr.instance.addMonoTask(new WCGGGUIFixedHeroViewMonoTask(_m_lSerialize, this));
		if (_isPress)
		{
			if (_m_hiHeroInfo == null || _m_hiHeroInfo.actorLogic == null)
			{
				return;
			}
			if (!_m_hiHeroInfo.canUseHeroSkill())
			{
				_AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*inconformity_cast_condition"));
				return;
			}
			UseHeroSkillStageOp heroskillop = new UseHeroSkillStageOp(_m_hiHeroInfo.actorRef, true);
			_AWCGGStageBattle.instance.SetOperationState(heroskillop);
		}
		else
		{
			if (WCGGGUIWndBattleBar.instance.onSelectHeroSkillOpEnd != null)
			{
				WCGGGUIWndBattleBar.instance.onSelectHeroSkillOpEnd(_eventData.position);
			}
       }
	}

	/// <summary>
	/// Converts a screen point into the skill button rect's local space using the full canvas
	/// camera.
	/// </summary>
	private Vector2 screenPosToLoaclPosInRect(Vector2 _uiPos)
	{
		Vector2 rectPos;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(_m_rtUseSkillRect, _uiPos, WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, out rectPos);
		return rectPos;
	}

	/// <summary>
	/// Recording the start point first makes the first offset zero, so the preview call returns
	/// early; the drag-cancel callback still gets the position.
	/// </summary>
	private void _onBeginDragSkillButton(Vector2 _position)
	{
		_m_vStartDragPos = _position;
		setSkillPosPreViewTag(_position - _m_vStartDragPos,_position);

		if (_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos != null)
		{
			_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos(_position);
		}
	}

	/// <summary>
	/// Updates the preview with the offset from the drag start and forwards the screen point to the
	/// scene's drag-cancel callback.
	/// </summary>
	public void _onDragSkillButton(Vector2 _position)
	{
		setSkillPosPreViewTag(_position - _m_vStartDragPos, _position);
		if (_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos != null)
		{
			_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos(_position);
		}
	}

	/// <summary>
	/// The release point gets the same preview update and callback as a drag step; committing the
	/// skill happens in the press handler's release branch.
	/// </summary>
	public void _onDragEndSkillButton(Vector2 _position)
	{
		setSkillPosPreViewTag(_position - _m_vStartDragPos, _position);
		if (_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos != null)
		{
			_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos(_position);
		}
	}

	/// <summary>
	/// The drag direction sets the indicator direction. The length scales linearly up to
	/// cast_range/100, reached at a 300 px drag. For example, with cast_range 800, a 150 px drag
	/// gives 8*150/300 = 4 and a 600 px drag is capped at 8. A zero offset returns early, which
	/// avoids dividing by zero.
	/// </summary>
	private void setSkillPosPreViewTag(Vector2 _uiMovePos,Vector2 _uiPos)
	{
		if (_m_hiHeroInfo == null || _m_hiHeroInfo.heroSkill == null || _uiMovePos.magnitude == 0)
		{
			return;
		}
		float magNum = _uiMovePos.magnitude;
			float maxNum = _m_hiHeroInfo.heroSkill.cast_range / 100f;
			float standNum = 300;
			
			Vector2 moveVec2 = _uiMovePos * maxNum / magNum * (Mathf.Min(magNum, standNum) / standNum);
			// Screen x/y become ground x/z, then the offset is turned to follow the control
			// camera's forward direction before it reaches the indicator.
			_m_vTmpPos.Set(moveVec2.x, 0, moveVec2.y);
			Vector3 uiPos = ALUnityCommon.getPanelPosByCameraForward(WCGCameraController.instance.controlCamera.gameObject.transform.forward, _m_vTmpPos);
			WCGSingleton<WCGUseHeroSkill>.instance.setSKillIndicator(uiPos);
		Vector2 rectPos;
		// The tracking tag follows the pointer itself, not the scaled offset.
		RectTransformUtility.ScreenPointToLocalPointInRectangle(_m_rtUseSkillRect, _uiPos, WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, out rectPos);
        WCGGGUIWndHeroSkill.instance.setTrackingTagPos(rectPos);
    }
    /// <summary>
    /// 设置英雄参照
    /// </summary>
    /// <param name="_team"></param>
    /// <param name="_heroInfo"></param>
	public void setHeroRef(WCGBattleTeam _team, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo)
	{
		_m_hiHeroInfo = _heroInfo;
		_m_btTeam = _team;
		// Requires actorLevel.condition_actor and a ref found for it, since the building image
		// reads its icon below.
		_m_sConditionRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_heroInfo.actorLevel.condition_actor.Id);
		if (_m_wtTexHero != null)
		{
			_m_wtTexHero.setTexture(_m_hiHeroInfo.actorRef.icon);
			_m_wtTexHero.showWnd();
		}
		if (_m_wtTexBuild != null)
		{
			_m_wtTexBuild.setTexture(_m_sConditionRef.icon);
			_m_wtTexBuild.showWnd();
		}
		if (_m_hiHeroInfo.skillRef != null && _m_wtIconSKill != null)
		{
			_m_wtIconSKill.showWnd();
			_m_wtIconSKill.setTexture(_m_hiHeroInfo.skillRef.icon);
		}
		setHeroUIView();
	}

	public void refreshHeroItem()
	{
		// Does nothing until setHeroRef has bound a hero.
		if (_m_hiHeroInfo == null)
		{
			return;
		}
		setHeroUIView();
	}

	/// <summary>
	/// Uses the same mode rules as the click but selects nothing yet; when the team cannot unlock,
	/// it only logs an error.
	/// </summary>
	public void _onBeginDragSelectButton(Vector2 _position)
	{
		_m_vBeginPos = _position;
		_m_eMode = SelectMode.NONE;
		if (_m_hiHeroInfo.condition == null)
		{
			if (_m_hiHeroInfo.premise == null)
			{
				if (_m_btTeam.CanUnlockHero())
				{
					_m_eMode = SelectMode.CONDTION;
				}
				else
				{
					Debug.LogError("请先升级主城");
				}
			}
		}
		else
		{
			if (_m_hiHeroInfo.heroState == EWCGHeroState.CAN_DISPATCH)
			{
				_m_eMode = SelectMode.HERO;
			}
		}
	}

	/// <summary>
	/// Once either axis offset reaches its threshold, this item takes over the bar selection if it
	/// is not already the last item, then moves the placement preview. Falling back under the
	/// threshold deselects, e.g. with a 192 px threshold, 200 px right selects and returning to 100
	/// px deselects.
	/// </summary>
	public void _onDragSelectButton(Vector2 _position)
	{
		if (_m_eMode == SelectMode.NONE)
		{
			return;
		}
		float _disX = _position.x - _m_vBeginPos.x;
		float _disY = _position.y - _m_vBeginPos.y;
		if ((_m_fDragMinDisX != 0 && Math.Abs(_disX) >= _m_fDragMinDisX) || (_m_fDragMinDisY != 0 && Math.Abs(_disY) >= _m_fDragMinDisY))
		{
			if (_m_eMode == SelectMode.CONDTION)
			{
				if (WCGGGUIWndBattleBar.instance.HeroSubWnd.lastItem != this)
				{
					WCGGGUIWndBattleBar.instance.setSelectHero(this);
				}
				WCGSingleton<WCGCreateBuilding>.instance.refreshCreatePos(_position, 6);
			}
			else if (_m_eMode == SelectMode.HERO)
			{
				if (WCGGGUIWndBattleBar.instance.HeroSubWnd.lastItem != this)
				{
					WCGGGUIWndBattleBar.instance.setSelectHero(this);
					// The actor is chosen only on the take-over frame; later frames only move its
					// position.
					WCGSingleton<WCGPutActor>.instance.selectActor(_m_btTeam, _m_hiHeroInfo.actorRef, _m_hiHeroInfo.actorLevel);
				}
				WCGSingleton<WCGPutActor>.instance.refreshCreatePos(_position);
			}
		}
		else
		{
			WCGGGUIWndBattleBar.instance.disSelectHero(this);
		}
	}

	/// <summary>
	/// Confirms only if this item is still the bar's last selection, which means the drag ended
	/// beyond the threshold; the mode resets either way.
	/// </summary>
	public void _onDragEndSelectButton(Vector2 _position)
	{
		if (_m_eMode == SelectMode.NONE)
		{
			return;
		}
		if (_m_eMode == SelectMode.CONDTION)
		{
			if (WCGGGUIWndBattleBar.instance.HeroSubWnd.lastItem == this)
			{
				WCGSingleton<WCGCreateBuilding>.instance.ConfirmBuilding();
				WCGGGUIWndBattleBar.instance.disSelectHero(this);
			}
		}
		else if (_m_eMode == SelectMode.HERO)
		{
			if (WCGGGUIWndBattleBar.instance.HeroSubWnd.lastItem == this)
			{
				WCGSingleton<WCGPutActor>.instance.confirmHero();
				WCGGGUIWndBattleBar.instance.disSelectHero(this);
			}
		}
		_m_eMode = SelectMode.NONE;
	}

	/// <summary>
	/// Aborts a select drag without confirming: deselects if this item is selected and resets the
	/// mode.
	/// </summary>
	public void dragDailure(Vector2 _vec)
	{
		if (_m_eMode == SelectMode.NONE)
		{
			return;
		}
		if (WCGGGUIWndBattleBar.instance.HeroSubWnd.lastItem == this)
		{
			WCGGGUIWndBattleBar.instance.disSelectHero(this);
		}
		_m_eMode = SelectMode.NONE;
	}

    /// <summary>
    /// The constructor also bumps the camera control's drag serial. deal moves the camera to the
    /// hero's view position and queues itself for the next frame. It stops once the hero is gone,
    /// the fixed view is off, or a newer press has changed the item's serial.
    /// </summary>
    public class WCGGGUIFixedHeroViewMonoTask : _IALBaseMonoTask
	{
		private long serialize;
		private WCGGGUIWndBattleGridHeroItem heroItem;
		public WCGGGUIFixedHeroViewMonoTask(long _serialize, WCGGGUIWndBattleGridHeroItem _heroItem)
		{
			serialize = _serialize;
			heroItem = _heroItem;
			WCGSingleton<WCGBattleCameraControl>.instance.addDragOpSerialize();
		}

		public void deal()
		{
			if (heroItem == null || heroItem.HeroInfo == null || heroItem.HeroInfo.actorLogic == null)
			{
				return;
			}

			if (!heroItem._m_bFixedView)
			{
				return;
			}

			if (serialize != heroItem._m_lSerialize)
			{
				return;
			}

			WCGSingleton<WCGBattleCameraControl>.instance.setViewWorld(heroItem.HeroInfo.actorLogic.ViewPos);
			ALMonoTaskMgr.instance.addNextFrameTask(this);
		}
	}

	/// <summary>
	/// NONE means the select input does nothing; HERO drives hero placement and CreateHeroStageOp;
	/// CONDTION drives building placement and CreateHeroBuildingStageOp.
	/// </summary>
	private enum SelectMode
	{
		NONE,
		HERO,
		CONDTION
	}
}
