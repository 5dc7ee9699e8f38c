/*
 * A singleton battle bar window that, once its Unity view is built, creates up to four child grids
 * (arms, buildings, heroes, team skills) from the view's mono parts and subscribes to events of
 * the player's own team. Team events such as actor list changes, hero state, population counts and
 * card replacement are forwarded to whichever grids exist, and each forward is null-guarded
 * because any grid may be absent. Selection calls made through this class first clear every grid's
 * selection, so only one item across the bar stays selected. _onDiscard removes exactly the
 * handlers that _onWndInitDone adds, so the two methods must be changed together.
 */
using System;
using UnityEngine;
using GarvaFen;
public class WCGGGUIWndBattleBar : _ATALBasicUIWnd<WCGGGUIMonoBattleBar>
{
    public enum EWCGGGUIWndBattleBarViewType
    {
        ARM,
        BUILDING,
    }

    /// <summary>
    /// Created eagerly; the instance getter also recreates it if this field is ever null.
    /// </summary>
    private static WCGGGUIWndBattleBar _g_instance = new WCGGGUIWndBattleBar();

    /// <summary>
    /// The four grid fields are set in _onWndInitDone only when the matching mono part exists, stay
    /// null otherwise, and are nulled again in _onDiscard.
    /// </summary>
    private WCGGUIWndBattleActorGrid _m_wArmsSubWnd;
    private WCGGUIWndBattleBuildingGrid _m_wBuildingSubWnd;
    private WCGGUIWndBattleHeroGrid _m_wHeroSubWnd;
    private WCGGGUIWndTeamSkillGrid _m_wSkillSubWnd;

    /// <summary>
    /// Taken from the battle manager's SelfTeam in _onWndInitDone; _onDiscard unsubscribes from
    /// this same object, so it must not be reassigned between the two.
    /// </summary>
    private WCGBattleTeam _m_sTeam;

    /// <summary>
    /// Starts as BUILDING and is set back to BUILDING on every hide; _setViewType compares against
    /// it to skip switching to the current view.
    /// </summary>
    private EWCGGGUIWndBattleBarViewType _m_eViewType = EWCGGGUIWndBattleBarViewType.BUILDING;

    /// <summary>
    /// Cleared on both reset and discard, so anyone assigning it must assign it again after either.
    /// </summary>
    public Action<Vector2> onSelectHeroSkillOpEnd;

    /// <summary>
    /// The constructor is protected and places the window on the normal layer; callers reach it
    /// through instance.
    /// </summary>
    protected WCGGGUIWndBattleBar() : base(EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndBattleBar instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattleBar();
            }
            return _g_instance;
        }
    }

    public WCGGUIWndBattleActorGrid ArmsSubWnd
    {
        get { return this._m_wArmsSubWnd; }
    }

    public WCGGUIWndBattleBuildingGrid BuildingSubWnd
    {
        get { return this._m_wBuildingSubWnd; }
    }

    public WCGGUIWndBattleHeroGrid HeroSubWnd
    {
        get { return this._m_wHeroSubWnd; }
    }

    public WCGGGUIWndTeamSkillGrid SkillSubWnd
    {
        get { return this._m_wSkillSubWnd; }
    }

    public EWCGGGUIWndBattleBarViewType ViewType
    {
        get { return this._m_eViewType; }
    }

    /// <summary>
    /// These three overrides point the base window at the view prefab's asset path and object name
    /// and at the game resource core.
    /// </summary>
    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoBattleBar.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoBattleBar.objName;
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
        // Showing re-runs checkAndShowData on the arms and building grids.
        _refreshWndView();
    }

    protected override void _onHideWnd()
    {
        // Only the stored view type is reset; no disappear transition runs, so the next
        // _setViewType call compares against BUILDING.
        _m_eViewType = EWCGGGUIWndBattleBarViewType.BUILDING;
    }

    /// <summary>
    /// Resets the arms, building and hero grids and drops the skill-op callback; the skill grid and
    /// the team subscriptions are left as they are.
    /// </summary>
    protected override void _onReset()
    {
        if (this._m_wArmsSubWnd != null)
        {
            this._m_wArmsSubWnd.resetWnd();
        }
        if (this._m_wBuildingSubWnd != null)
        {
            this._m_wBuildingSubWnd.resetWnd();
        }
        if (this._m_wHeroSubWnd != null)
        {
            this._m_wHeroSubWnd.resetWnd();
        }
        onSelectHeroSkillOpEnd = null;
    }

    /// <summary>
    /// Handlers come off _m_sTeam first, then each grid is discarded and nulled, in the reverse
    /// order of _onWndInitDone.
    /// </summary>
    protected override void _onDiscard()
    {
        this._m_sTeam._m_dActorListChg -= this._onRefreshBattleUnit;
        this._m_sTeam.propertyChgDelegate -= this._onTeamPropertyChg;
        this._m_sTeam.heroMgr.onHeroStateChg -= this._onHeroStateChange;
        this._m_sTeam.onPopulationCountChg -= this._onPopulationCountChange;
        this._m_sTeam.CardMgr.onPreBuildPopulationCountChg -= this._onPreBuildPopulationCountChange;
        this._m_sTeam.BattleMgr.onAutoResurrectChg -= this._onAutoResurrectChg;
        this._m_sTeam.CardMgr.onCardSelectReplace -= this.__onCardSelectReplace;
        this._m_sTeam.CardMgr.onAddNewActorToTeam -= this._onAddNewActorToTeam;

        if (this._m_wArmsSubWnd != null)
        {
            this._m_wArmsSubWnd.discard();
        }
        this._m_wArmsSubWnd = null;
        if (this._m_wBuildingSubWnd != null)
        {
            this._m_wBuildingSubWnd.discard();
        }
        this._m_wBuildingSubWnd = null;
        if (this._m_wHeroSubWnd != null)
        {
            this._m_wHeroSubWnd.discard();
        }
        this._m_wHeroSubWnd = null;
        if (this._m_wSkillSubWnd != null)
        {
            this._m_wSkillSubWnd.discard();
        }
        this._m_wSkillSubWnd = null;

        onSelectHeroSkillOpEnd = null;
    }

    protected override void _onWndInitDone()
    {
        // Without a view no grid is built and no team event is subscribed.
        if (this.wnd == null)
        {
            return;
        }
        if (this.wnd.monoArmsGrid != null)
        {
            this._m_wArmsSubWnd = new WCGGUIWndBattleActorGrid(this.wnd.monoArmsGrid);
        }
        if (this.wnd.monoBuildingGrid != null)
        {
            this._m_wBuildingSubWnd = new WCGGUIWndBattleBuildingGrid(this.wnd.monoBuildingGrid);
        }
        if (this.wnd.monoHeroGrid != null)
        {
            this._m_wHeroSubWnd = new WCGGUIWndBattleHeroGrid(this.wnd.monoHeroGrid);
        }
        if (this.wnd.monoSkillGrid != null)
        {
            this._m_wSkillSubWnd = new WCGGGUIWndTeamSkillGrid(this.wnd.monoSkillGrid);
        }

        // Subscriptions are added after the grids are built, so the first forwarded event already
        // finds them.
        this._m_sTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        this._m_sTeam._m_dActorListChg += this._onRefreshBattleUnit;
        this._m_sTeam.propertyChgDelegate += this._onTeamPropertyChg;
        this._m_sTeam.heroMgr.onHeroStateChg += this._onHeroStateChange;
        this._m_sTeam.onPopulationCountChg += this._onPopulationCountChange;
        this._m_sTeam.CardMgr.onPreBuildPopulationCountChg += this._onPreBuildPopulationCountChange;
        this._m_sTeam.BattleMgr.onAutoResurrectChg += this._onAutoResurrectChg;
        this._m_sTeam.CardMgr.onCardSelectReplace += this.__onCardSelectReplace;
        this._m_sTeam.CardMgr.onAddNewActorToTeam += this._onAddNewActorToTeam;
    }

    /// <summary>
    /// Full rebuild: grids reload their content through initData, or initHeroList for heroes,
    /// unlike refreshWnd, which only updates progress.
    /// </summary>
    public void refreshAllItem()
    {
        if (this._m_wArmsSubWnd != null)
        {
            this._m_wArmsSubWnd.initData();
        }
        if (this._m_wBuildingSubWnd != null)
        {
            this._m_wBuildingSubWnd.initData();
        }
        if (this._m_wHeroSubWnd != null)
        {
            this._m_wHeroSubWnd.initHeroList();
        }
        if (this._m_wSkillSubWnd != null)
        {
            this._m_wSkillSubWnd.initData();
        }
    }

    public void refreshWnd()
    {
        // Progress-only refresh, skipped while the view is missing or hidden.
        if ((wnd == null) || (isShow == false))
        {
            return;
        }

        if (this._m_wArmsSubWnd != null)
        {
            this._m_wArmsSubWnd.refreshBattleUnitProgress();
        }
        if (this._m_wBuildingSubWnd != null)
        {
            this._m_wBuildingSubWnd.refreshBattleUnitProgress();
        }
        if (this._m_wHeroSubWnd != null)
        {
            this._m_wHeroSubWnd.refreshHeroProgress();
        }
        if (this._m_wSkillSubWnd != null)
        {
            this._m_wSkillSubWnd.refreshSkillProgress();
        }
    }

    public void setSelectActor(WCGGGUIWndBattleGridActorItem _item)
    {
        // Clears every grid before selecting in the arms grid, so a previous building, hero or
        // skill selection is dropped.
        _diselectAll();
        if (this._m_wArmsSubWnd != null)
        {
            this._m_wArmsSubWnd.setSelectItem(_item);
        }
    }

    public void disSelectActor(WCGGGUIWndBattleGridActorItem _item)
    {
        // The deselect only applies when _item is the arms grid's current lastItem, so a request
        // for an older item cannot clear a newer selection.
        if ((this._m_wArmsSubWnd != null) && (_item != this._m_wArmsSubWnd.lastItem))
        {
            return;
        }

        if (this._m_wArmsSubWnd != null)
        {
            this._m_wArmsSubWnd.deselectItem();
        }
    }

    public bool setSelectBuilding(WCGGGUIWndBattleGridBuildingItem _item)
    {
        // Returns the building grid's own result, or false without that grid; either way all
        // selections have already been cleared.
        _diselectAll();
        if (this._m_wBuildingSubWnd != null)
        {
            return this._m_wBuildingSubWnd.setSelectItem(_item);
        }
        return false;
    }

    public void setSelectBuilding(long _id, EWCGOperationType _m_eOperationType)
    {
        _diselectAll();
        // The operation type picks the grid that resolves the id: BUILDING uses the building grid,
        // HEROBUILDING the hero grid, and any other type only clears selection.
        if (_m_eOperationType == EWCGOperationType.BUILDING)
        {
            if (this._m_wBuildingSubWnd != null)
            {
                this._m_wBuildingSubWnd.setSelectItem(this._m_wBuildingSubWnd.getItemWithID(_id));
            }  
        }
        else if (_m_eOperationType == EWCGOperationType.HEROBUILDING)
        {
            if (this._m_wHeroSubWnd != null)
            {
                this._m_wHeroSubWnd.setSelectItem(this._m_wHeroSubWnd.getItemWithID(_id));
            }
        }
    }

    public void disSelectBuilding(WCGGGUIWndBattleGridBuildingItem _item)
    {
        if ((this._m_wBuildingSubWnd != null) && (_item != this._m_wBuildingSubWnd.lastItem))
        {
            return;
        }

        if (this._m_wBuildingSubWnd != null)
        {
            this._m_wBuildingSubWnd.deselectItem();
        }
    }

    public void setSelectHero(long id)
    {
        _diselectAll();
        // The id is resolved to an item through the hero grid's getItemWithID before selecting.
        if (this._m_wHeroSubWnd != null)
        {
            this._m_wHeroSubWnd.setSelectItem(this._m_wHeroSubWnd.getItemWithID(id));
        } 
    }

    public void setSelectHero(WCGGGUIWndBattleGridHeroItem _item)
    {
        _diselectAll();
        if (this._m_wHeroSubWnd != null)
        {
            this._m_wHeroSubWnd.setSelectItem(_item);
        } 
    }

    public void disSelectHero(WCGGGUIWndBattleGridHeroItem _item)
    {
        if ((this._m_wHeroSubWnd != null) && (_item != this._m_wHeroSubWnd.lastItem))
        {
            return;
        }

        if (this._m_wHeroSubWnd != null)
        {
            this._m_wHeroSubWnd.deselectItem();
        }
    }

    public void setSelectSkill(TeamSkillObj _teamSkillObj)
    {
        // A null skill object is ignored; otherwise it is mapped to its grid item and passed to
        // the item overload.
        if(_teamSkillObj == null)
        {
            return;
        }

        setSelectSkill(_m_wSkillSubWnd.getTeamSKillWnd(_teamSkillObj));
    }

    public void setSelectSkill(WCGGGUIWndTeamSkillGridItem _item)
    {
        _diselectAll();
        if (this._m_wSkillSubWnd != null)
        {   
            // Toggle: choosing the skill grid's lastItem deselects it, any other item selects it;
            // this check runs after _diselectAll, so it sees lastItem as the grid's deselectItem
            // left it.
            if(_m_wSkillSubWnd.lastItem == _item)
            {
                _m_wSkillSubWnd.deselectItem();
            }
            else
            {
                _m_wSkillSubWnd.setSelectItem(_item);
            }
        } 
    }

    public void disSelectSkill(WCGGGUIWndTeamSkillGridItem _item)
    {
        if ((this._m_wSkillSubWnd != null) && (_item != this._m_wSkillSubWnd.lastItem))
        {
            return;
        }

        if (this._m_wSkillSubWnd != null)
        {
            this._m_wSkillSubWnd.deselectItem();
        }
    }

    /// <summary>
    /// Clears the arms, skill, building and hero grids in that order; every setSelect call here
    /// starts with it.
    /// </summary>
    protected void _diselectAll()
    {
        if (this._m_wArmsSubWnd != null)
        {
            this._m_wArmsSubWnd.deselectItem();
        }

        if(this._m_wSkillSubWnd != null)
        {
            this._m_wSkillSubWnd.deselectItem();
        }

        if (this._m_wBuildingSubWnd != null)
        {
            this._m_wBuildingSubWnd.deselectItem();
        }

        if (this._m_wHeroSubWnd != null)
        {
            this._m_wHeroSubWnd.deselectItem();
        }
    }

    protected void _onAutoResurrectChg(bool _isOpen)
    {
        // Only the arms grid reacts to the auto-resurrect toggle.
        if (this._m_wArmsSubWnd != null)
        {
            this._m_wArmsSubWnd.onAutoResurrectChg(_isOpen);
        }
    }

    protected void _onRefreshBattleUnit(WCGActorLogic _actor, EWCGActorChgType _type)
    {
        // The actor is read before any check, so it must not be null. A hero actor only refreshes
        // the hero list and returns; without a hero grid, however, it falls through to the arms
        // and building grids.
        if (_actor.ActorRef.actor_type == EWCGActorType.HERO && this._m_wHeroSubWnd != null)
        {
            this._m_wHeroSubWnd.refreshHeroList();
            return;
        }

        // A non-hero change goes to the arms and building grids with its change type, and then the
        // hero list is refreshed as well.
        if (this._m_wArmsSubWnd != null)
        {
            this._m_wArmsSubWnd.onRefreshBattleUnit(_actor, _type);
        }
        if (this._m_wBuildingSubWnd != null)
        {
            this._m_wBuildingSubWnd.onRefreshBattleUnit(_actor, _type);
        }
        if (this._m_wHeroSubWnd != null)
        {
            this._m_wHeroSubWnd.refreshHeroList();
        }
    }

    protected void _onHeroStateChange(EWCGHeroState _preHeroState, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo)
    {
        if (this._m_wHeroSubWnd != null)
        {
            // The list is rebuilt first, then the grid receives the previous state together with
            // the hero info.
            this._m_wHeroSubWnd.refreshHeroList();
            this._m_wHeroSubWnd.onHeroStateChg(_preHeroState, _heroInfo);
        }
    }

    protected void _onTeamPropertyChg(EWCGTeamPropertyType _propertyType, float _value)
    {
        // Only HERO_NUM changes are handled and the value itself is ignored; the hero grid
        // rebuilds its list.
        if (_propertyType == EWCGTeamPropertyType.HERO_NUM)
        {
            if (this._m_wHeroSubWnd != null)
            {
                this._m_wHeroSubWnd.refreshHeroList();
            }
        }
    }

    private void _onPopulationCountChange(long _curPopulationCount, float _maxPopulationCount)
    {
        // The counts are ignored; both population events just make the arms and hero grids
        // recompute their human cost.
        if (this._m_wArmsSubWnd != null)
        {
            this._m_wArmsSubWnd.onRefreshHumanCost();
        }
        if (this._m_wHeroSubWnd != null)
        {
            this._m_wHeroSubWnd.onRefreshHumanCost();
        }
    }

    private void _onPreBuildPopulationCountChange(long _preBuildPopulation)
    {
        if (this._m_wArmsSubWnd != null)
        {
            this._m_wArmsSubWnd.onRefreshHumanCost();
        }
        if (this._m_wHeroSubWnd != null)
        {
            this._m_wHeroSubWnd.onRefreshHumanCost();
        }
    }

    public void onConfirmBuilding(WCGActorRefObj _buildingRef, WCGActorLevel _buildingLevel)
    {
    }

    protected void _refreshWndView()
    {
        if (this._m_wArmsSubWnd != null)
        {
            this._m_wArmsSubWnd.checkAndShowData();
        }
        if (this._m_wBuildingSubWnd != null)
        {
            this._m_wBuildingSubWnd.checkAndShowData();
        }
    }

    /// <summary>
    /// 切换界面
    /// </summary>
    protected void _setViewType(EWCGGGUIWndBattleBarViewType _viewType)
    {
        if (this._m_eViewType == _viewType)
        {
            return;
        }

        // The callback is the incoming view's checkAndShowData, or null if that grid is absent.
        // Example: switching ARM to BUILDING hands the building grid's checkAndShowData to the
        // arms grid's disappearAllItem, so the buildings show after the arms items disappear.
        Action showDataAction = _viewType == EWCGGGUIWndBattleBarViewType.BUILDING ? (this._m_wBuildingSubWnd == null ? null : this._m_wBuildingSubWnd.checkAndShowData) : (this._m_wArmsSubWnd == null ? null : this._m_wArmsSubWnd.checkAndShowData);
        // The outgoing view drives the transition; if its grid is missing, the incoming data is
        // shown at once.
        if (this._m_eViewType == EWCGGGUIWndBattleBarViewType.ARM)
        {
            if (this._m_wArmsSubWnd != null)
            {
                this._m_wArmsSubWnd.disappearAllItem(showDataAction);
            }
            else
            {
                if (showDataAction != null)
                {
                    showDataAction();
                }
            }
        }
        else
        {
            if (this._m_wBuildingSubWnd != null)
            {
                this._m_wBuildingSubWnd.disappearAllItem(showDataAction);
            }
            else
            {
                if (showDataAction != null)
                {
                    showDataAction();
                }
            }
        }
        // The new type is stored right after the transition starts, even though the show callback
        // may run later.
        this._m_eViewType = _viewType;
    }

    /// <summary>
    /// 确认替换傀儡
    /// </summary>
    public void replaceBuilding(WCGActorRefObj _toCardRef, WCGActorLevel _toCardLevel)
    {
        // Needs a target card and a currently selected building item; otherwise nothing happens.
        if (_toCardRef == null || _toCardLevel == null)
            return;
        if (_m_wBuildingSubWnd == null)
            return;
        if (_m_wBuildingSubWnd.lastItem == null)
            return;
        WCGActorRefObj fromActorRefObj = null;
        WCGActorLevel fromActorLevel = null;
        // For a production building the swap source is the unit it produces, otherwise the
        // building itself.
        if(_m_wBuildingSubWnd.lastItem.IsProduceBuilding)
        {
            fromActorRefObj = _m_wBuildingSubWnd.lastItem.ProduceActorRefObj;
            fromActorLevel = _m_wBuildingSubWnd.lastItem.ProduceActorLevel;
        }
        else
        {
            fromActorRefObj = _m_wBuildingSubWnd.lastItem.ActorRefObj;
            fromActorLevel = _m_wBuildingSubWnd.lastItem.ActorLevel;
        }
        // Replacement only happens within the same race; a mismatch returns without queuing
        // anything.
        if (fromActorRefObj.raceId != _toCardRef.raceId)
            return;
        // The exchange is queued for the team, then the stage returns to the normal operation
        // state and the replacement scene closes.
        WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new ExchangeCardPlayerOp(this._m_sTeam, fromActorRefObj, fromActorLevel, _toCardRef, _toCardLevel));
        _AWCGGStageBattle.instance.SetOperationState(new NormalStageOp());
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuildingReplace>.instance.quitScene();
    }

    #region ----------------------------------替换傀儡----------------------------------
    private void __onCardSelectReplace(WCGActorRefObj _fromCardRef, WCGActorLevel _fromCardLevel, WCGActorRefObj _toCardRef, WCGActorLevel _toCardLevel)
    {
        // Both card events ignore their arguments and only make the building grid re-check its
        // data.
        if (this._m_wBuildingSubWnd != null)
        {
            this._m_wBuildingSubWnd.checkData();
        }
    }

    private void _onAddNewActorToTeam(WCGActorRefObj _actorRef, WCGActorLevel _actorLevel)
    {
        if (this._m_wBuildingSubWnd != null)
        {
            this._m_wBuildingSubWnd.checkData();
        }
    }
    #endregion

    public bool getUIRectWithActorID(long _id, out Rect _rect)
    {
        // Searches the arms, building and hero grids in that order and returns the first match;
        // with no match the out rect is a default Rect and the result is false.
        if(this._m_wArmsSubWnd != null && this._m_wArmsSubWnd.getUIRectWithActorID(_id, out _rect))
        {
            return true;
        }

        if(this._m_wBuildingSubWnd != null &&this._m_wBuildingSubWnd.getUIRectWithActorID(_id, out _rect))
        {
            return true;
        }

        if(this._m_wHeroSubWnd != null && this._m_wHeroSubWnd.getUIRectWithActorID(_id, out _rect))
        {
            return true;
        }

        _rect = new Rect();
        return false;
    }

    public bool getUIRectWithActorType(EWCGActorUnitType _actorUnitType, out Rect _rect)
    {
        // Same search order as the id lookup, matching by unit type; with no match the rect is a
        // default Rect and the result is false.
        if(this._m_wArmsSubWnd != null && this._m_wArmsSubWnd.getUIRectWithActorType(_actorUnitType, out _rect))
        {
            return true;
        }

        if(this._m_wBuildingSubWnd != null && this._m_wBuildingSubWnd.getUIRectWithActorType(_actorUnitType, out _rect))
        {
            return true;
        }
        if (this._m_wHeroSubWnd != null && this._m_wHeroSubWnd.getUIRectWithActorType(_actorUnitType, out _rect))
        {
            return true;
        }

        _rect = new Rect();
        return false;
    }
}
