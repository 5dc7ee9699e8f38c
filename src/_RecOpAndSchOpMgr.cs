/*
 * Builds and maintains recommended operations for the player's own team. init scans the player's
 * unit ids, hero ids and the race city, collects operations flagged recommond_or_not into
 * _m_lRecOpList, and sorts them by priority. It then subscribes to actor list and resource
 * changes. Each change runs _checkRecList, which walks the sorted list and sends up to
 * _m_iMaxRecOpNum entries that pass _checkRecState to the recommendation bar. Each
 * Actor3DRecOpInfo keeps a Complete state: RecOpStateChg sets ON_THE_WAY, while cancels and unit
 * removal set NOT_BEGIN.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGBattleTeamRecOpMgr
{
    private WCGBattleTeam _m_btBattleTeam = null;

    private List<Actor3DRecOpInfo> _m_lRecOpList = new List<Actor3DRecOpInfo>(); //the source of rec
    private List<Actor3DRecOpInfo> _m_lCanRecOplist = new List<Actor3DRecOpInfo>(); //the item last show

    /// <summary>
    /// Set to 2 in init; if init returns early it stays 0 and _checkRecList chooses nothing.
    /// </summary>
    private int _m_iMaxRecOpNum;

    /// <summary>
    /// Scratch field reused by the loops in onActorOperationCancel and RecOpStateChg.
    /// </summary>
    private Actor3DRecOpInfo _m_dTempInfo;

    private static WCGBattleTeamRecOpMgr _g_instance = new WCGBattleTeamRecOpMgr();

    public static WCGBattleTeamRecOpMgr instance { get { if (_g_instance == null) { _g_instance = new WCGBattleTeamRecOpMgr(); } return _g_instance; } }

    public WCGBattleTeam Team { get { return _m_btBattleTeam; } }

    public void init()
    {
        _m_btBattleTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        if (_m_btBattleTeam.Player == null)
        {
            // Without a player nothing is collected and no event handlers are attached.
            return;
        }

        // AddRange appends the hero ids to a copy of the player's actorIds list, so both units and
        // heroes are scanned and the player's own list stays as it is.
        List<WCGLinkActor> _actorID = new List<WCGLinkActor>(_m_btBattleTeam.Player.actorIds);
        _actorID.AddRange(_m_btBattleTeam.Player.heroIds);

        for (int _index = 0; _index < _actorID.Count; _index++)
        {
            if (_actorID[_index] == null || _actorID[_index].Id == 0)
            {
                // Empty slots (null or id 0) are skipped.
                continue;
            }

            WCGActorRefObj _actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorID[_index].Id);

            // The link's own level picks which level info is read for this actor and its
            // buildings.
            _findRecOperation(_actorRef, _actorID[_index].level);
        }

        WCGRaceRefObj _raceRef = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_m_btBattleTeam.Player.raceId);

        if (_raceRef != null)
        {
        WCGActorRefObj _actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_raceRef.race_city_id);
        // The race city is treated as a building at level 1.
        _dealForBuilding(_actorRef, 1);
        }

        // Sorted once here, so every later _checkRecList walk fills its slots in priority order.
        sortAllSubItem(_m_lRecOpList);

        WCGGeneralRefObj _generalRef = WCGSingleton<WCGRefCoreMgr>.instance.generalMap.getRef(1000L);
        if (_generalRef == null)
        {
            // If general ref 1000 is absent, init stops here: the cap stays 0 and no handlers are
            // attached.
            return;
        }

        _m_iMaxRecOpNum = 2;

        // Replaces the field with a new list sized for the cap.
        _m_lCanRecOplist = new List<Actor3DRecOpInfo>(_m_iMaxRecOpNum);

        _AWCGGStageBattle.instance.BattleMgr.SelfTeam._m_dActorListChg += _actorChangeDelegate;
        _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;
    }

    private void _onResourceCountChange(EWCGResouceType _type, EWCGResourceTipType _chgType, float _curValue, float _chgValue)
    {
        _checkRecList();
    }

    private void _actorChangeDelegate(WCGActorLogic _logic, EWCGActorChgType _actorChgType)
    {
        // The bar is refreshed before the state reset below, so reset entries only reappear on a
        // later refresh.
        _checkRecList();

        if (_actorChgType != EWCGActorChgType.REMOVE)
        {
            return;
        }

        //reset the operations of the member which died
        if (_m_lRecOpList == null)
        {
            return;
        }

        for (int _iRecOpInfo = 0; _iRecOpInfo < _m_lRecOpList.Count; _iRecOpInfo++)
        {
            // Only NORMAL operations of the removed unit's ref id go back to NOT_BEGIN;
            // building-type entries keep their state.
            if (_m_lRecOpList[_iRecOpInfo].ActorRefID == _logic.ActorRef.id &&
                _m_lRecOpList[_iRecOpInfo].OperationType == EWCGOperationType.NORMAL)
            {
                _m_lRecOpList[_iRecOpInfo].Complete = EWCGOperationStateType.NOT_BEGIN;
            }
        }
    }

    public void onActorOperationCancel(WCGActorLogic _logic, WCGActorOperation _operation)
    {
        if (_m_lRecOpList == null || _logic == null || _operation == null)
        {
            return;
        }

        for (int _iRecOpInfo = 0; _iRecOpInfo < _m_lRecOpList.Count; _iRecOpInfo++)
        {
            _m_dTempInfo = _m_lRecOpList[_iRecOpInfo];

            if (_m_dTempInfo == null)
            {
                continue;
            }

            // Matches on actor ref id and operation id; this method does not refresh the bar
            // itself.
            if (_m_dTempInfo.ActorRefID == _logic.ActorRef.id &&
                _m_dTempInfo.Operation.operationId == _operation.operationId)
            {
                _m_dTempInfo.Complete = EWCGOperationStateType.NOT_BEGIN;
            }
        }
    }

    public void onActorOperationComplete(WCGActorLogic _logic, WCGActorOperation _operation)
    {
        // Completion only triggers a refresh; no entry's Complete state is changed here.
        _checkRecList();
    }

    /// <summary>
    /// Cocktail sort using judgeDeal as "comes before". Each forward pass carries the last-ranked
    /// item to _endIndex, and each backward pass carries the first-ranked item down to _iLeap. For
    /// example, priorities [0, 3, 1] become [1, 3, 0]. Lists with fewer than two items are left as
    /// they are, because the outer loop does not run.
    /// </summary>
    public void sortAllSubItem(List<Actor3DRecOpInfo> _SubItemlist)
    {
        if (_SubItemlist == null)
        {
            return;
        }

        int _fromIndex = 0;
        int _endIndex = _SubItemlist.Count - 1;

        Actor3DRecOpInfo _tempOp;

        for (int _iLeap = _fromIndex; _iLeap < _endIndex; _iLeap++)
        {
            for (int i = _iLeap; i < _endIndex; i++)
            {
                // Swaps when the pair is not already in order, including two entries that rank
                // equal.
                if (!judgeDeal(_SubItemlist[i], _SubItemlist[i + 1]))
                {
                    _tempOp = _SubItemlist[i];
                    _SubItemlist[i] = _SubItemlist[i + 1];
                    _SubItemlist[i + 1] = _tempOp;
                }
            }
            _endIndex--;
            for (int i = _endIndex; i > _iLeap; i--)
            {
                if (judgeDeal(_SubItemlist[i], _SubItemlist[i - 1]))
                {
                    _tempOp = _SubItemlist[i];
                    _SubItemlist[i] = _SubItemlist[i - 1];
                    _SubItemlist[i - 1] = _tempOp;
                }
            }
        }
    }

    /// <summary>
    /// True when _arg1 should be placed before _arg2; a null argument is logged and counts as not
    /// before.
    /// </summary>
    private bool judgeDeal(Actor3DRecOpInfo _arg1, Actor3DRecOpInfo _arg2)
    {
        if (_arg1 == null || _arg2 == null)
        {
            UnityEngine.Debug.LogError("QuickSort judgeDeal has Error occurred,some arg is null");
            return false;
        }

        //process the value 0
        if (_arg1.Priority == 0 && _arg2.Priority != 0)
        {
            return false;
        }

        if (_arg1.Priority != 0 && _arg2.Priority == 0)
        {
            return true;
        }

        if (_arg1.Priority < _arg2.Priority)
        {
            return true;
        }
        else if (_arg1.Priority == _arg2.Priority)
        {
            // Equal priorities are ordered by smaller ActorRefID; two zeros also fall through to
            // this tie-break.
            if (_arg1.ActorRefID < _arg2.ActorRefID)
            {
                return true;
            }
            return false;
        }

        return false;
    }

    private void _findRecOperation(WCGActorRefObj _actorRef, int _level)
    {
        if (_actorRef == null)
        {
            return;
        }

        // Actor types other than BUILDING, NORMAL and HERO add nothing.
        if (_actorRef.actor_type == EWCGActorType.BUILDING)
        {
            _dealForBuilding(_actorRef, _level);
        }
        else if (_actorRef.actor_type == EWCGActorType.NORMAL ||
                _actorRef.actor_type == EWCGActorType.HERO)
        {
            _dealForActor(_actorRef, _level);
        }
    }

    /// <summary>
    /// For a unit or hero, recommendations are keyed by buildings rather than the unit's own id.
    /// From the premise building only the first operation is added, and only if it is flagged, with
    /// checkCondition false. From the condition actor every flagged operation is added, with
    /// checkCondition true. The unit's level number is used to read both buildings' level info.
    /// </summary>
    private void _dealForActor(WCGActorRefObj _actorRef, int _level)
    {
        List<WCGActorOperation> _opList = null;

        if (_actorRef.GetLevelInfo(_level).premise_building == null)
        {
            UnityEngine.Debug.LogError("premise_building can not found, actor id:" + _actorRef.id);
            // A missing premise building stops here, so no condition actor operations are added
            // either.
            return;
        }

        long _lAddCityConstructBuilding = _actorRef.GetLevelInfo(_level).premise_building.Id;
        WCGActorRefObj _actor = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_lAddCityConstructBuilding);
        if (_actor != null)
        {
            _opList = _actor.GetLevelInfo(_level).operation_list;
        }
        // Only index 0 of the premise building's list is considered.
        if (_opList != null && _opList.Count != 0 && _opList[0].recommond_or_not)
        {
            _m_lRecOpList.Add(
                 new Actor3DRecOpInfo(_lAddCityConstructBuilding,
                     _level,
                     _opList[0],
                     _m_btBattleTeam,
                     false));
        }

        long _lConstructBuild = _actorRef.GetLevelInfo(_level).condition_actor.Id;
        _actor = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_lConstructBuild);
        // Cleared first, so a missing condition actor ref adds nothing here, not the premise
        // building's operations again under _lConstructBuild.
        _opList = null;
        if (_actor != null)
        {
            _opList = _actor.GetLevelInfo(_level).operation_list;
        }
        if (_opList != null && _opList.Count > 0)
        {
            for (int _iOp = 0; _iOp < _opList.Count; _iOp++)
            {
                if (!_opList[_iOp].recommond_or_not)
                {
                    continue;
                }
                _m_lRecOpList.Add(
                    new Actor3DRecOpInfo(_lConstructBuild,
                        _level,
                        _opList[_iOp],
                        _m_btBattleTeam,
                        true));
            }
        }
    }

    private void _dealForBuilding(WCGActorRefObj _actorRef, int _level)
    {
        List<WCGActorOperation> _opList = null;

        // Prefers the premise building's operations and keys entries to it; if that ref is absent,
        // it falls back to this building's own id and operations.
        long _lAddCityConstructBuild = _actorRef.GetLevelInfo(_level).premise_building.Id;
        if (WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_lAddCityConstructBuild) != null)
        {
            _opList = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_lAddCityConstructBuild).GetLevelInfo(_level).operation_list;
        }
        else
        {
            _lAddCityConstructBuild = _actorRef.id;
            _opList = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_lAddCityConstructBuild).GetLevelInfo(_level).operation_list;
        }

        if (_opList == null || _opList.Count <= 0)
        {
            return;
        }

        for (int _iOp = 0; _iOp < _opList.Count; _iOp++)
        {
            if (_opList[_iOp].recommond_or_not)
            {
                _m_lRecOpList.Add(
                    new Actor3DRecOpInfo(_lAddCityConstructBuild,
                        _level,
                        _opList[_iOp],
                        _m_btBattleTeam,
                        true));
            }
        }
    }

    public bool checkRecState(Actor3DRecOpInfo _item)
    {
        return _checkRecState(_item);
    }

    /// <summary>
    /// Checks run in order and return false at the first failure. They reject completed entries,
    /// entries already running, and entries whose done conditions are met. NORMAL entries also need
    /// an idle actor that passes the show, team-show and AND conditions. Every entry then needs
    /// enough main city level and resources.
    /// </summary>
    private bool _checkRecState(Actor3DRecOpInfo _item)
    {
        if (_item == null)
        {
            return false;
        }

        if (_item.Complete == EWCGOperationStateType.COMPLETE)
        {
            return false;
        }

        // A nonzero rate means the first actor with this ref id is already running this exact
        // operation.
        if (_item.processRate() != 0f)
        {
            return false;
        }

        // If the done-condition list is satisfied, the operation is treated as already achieved
        // and is not recommended.
        if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_item.Operation.actor_conditon_done_list,
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_item.ActorRefID), null, 0))
        {
            return false;
        }

        WCGActorLogic _actor = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_item.ActorRefID);

        if (_item.OperationType == EWCGOperationType.NORMAL)
        {
            if (_actor == null)
            {
                return false;
            }

            if (_actor.OperationInfo.isOpIng)
            {
                return false;
            }

            if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_item.Operation.actor_condition_list_show, _actor, null, 0))
            {
                return false;
            }

            if (!WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(_item.Operation.share_team_show_condition,
                _AWCGGStageBattle.instance.BattleMgr.SelfTeam, 0))
            {
                return false;
            }

            if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_item.Operation.actor_condition_list, _actor, EWCGJudgeChar.AND, null, 0))
            {
                return false;
            }
        }

        // For example, mainCityLvl 2 against recommend_condition 3 rejects the entry.
        if (_m_btBattleTeam.mainCityLvl < WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_item.ActorRefID).recommend_condition)
        {
            return false;
        }

        if (!_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.OperationEnough(_item.Operation.cost_condition_list))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Rebuilds the shown list from scratch on every call, taking the first passing entries in
    /// sorted order.
    /// </summary>
    private void _checkRecList()
    {
        if (_m_lCanRecOplist == null || _m_lRecOpList == null)
        {
            return;
        }

        _m_lCanRecOplist.Clear();

        Actor3DRecOpInfo _recInfo;
        for (int _iInfo = 0; _iInfo < _m_lRecOpList.Count; _iInfo++)
        {
            _recInfo = _m_lRecOpList[_iInfo];
            if (_recInfo == null)
            {
                // A null entry ends the rebuild early; the bar is not updated and the shown list
                // keeps only what was added so far.
                return;
            }

            if (_checkRepeatOperation(_recInfo))
            {
                // A duplicate of an already chosen actor and operation pair (the city's operation,
                // found again through a lineup actor whose condition actor is the city) is skipped.
                continue;
            }

            if (!_checkRecState(_recInfo))
            {
                continue;
            }

            // The walk goes on past the cap, but additions stop; with five passing entries only
            // the first two are shown.
            if (_m_lCanRecOplist.Count < _m_iMaxRecOpNum)
            {
                _m_lCanRecOplist.Add(_recInfo);
            }
        }

        // The bar is handed this list object itself, the same one the next refresh clears.
        WCGGGUIWndBattleRecOperationBar.instance.changeOpItem(_m_lCanRecOplist);
    }

    private bool _checkRepeatOperation(Actor3DRecOpInfo _info)
    {
        // Null input counts as a repeat, so the caller skips it.
        if (_m_lCanRecOplist == null || _info == null)
        {
            return true;
        }

        for (int _iCO = 0; _iCO < _m_lCanRecOplist.Count; _iCO++)
        {
            // The operation is compared by reference, together with the actor ref id.
            if (_info.ActorRefID == _m_lCanRecOplist[_iCO].ActorRefID &&
                _info.Operation == _m_lCanRecOplist[_iCO].Operation)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Every entry matching the actor ref id and operation id becomes ON_THE_WAY and is removed
    /// from the bar. This keeps it out of later refreshes until something resets it to NOT_BEGIN.
    /// </summary>
    public void RecOpStateChg(long _actorID, int _operationID)
    {
        for (int _iRecOpInfo = 0; _iRecOpInfo < _m_lRecOpList.Count; _iRecOpInfo++)
        {
            _m_dTempInfo = _m_lRecOpList[_iRecOpInfo];

            if (_m_dTempInfo == null || _m_dTempInfo.ActorRefID != _actorID
                || _m_dTempInfo.Operation.operationId != _operationID)
            {
                continue;
            }

            _m_dTempInfo.Complete = EWCGOperationStateType.ON_THE_WAY;

            WCGGGUIWndBattleRecOperationBar.instance.removeSameActorOperation(_m_dTempInfo);
        }
    }

    /// <summary>
    /// Clears both lists; the event handlers attached in init stay attached.
    /// </summary>
    public void resetData()
    {
        if (_m_lRecOpList != null)
        {
            _m_lRecOpList.Clear();
        }

        if (_m_lCanRecOplist != null)
        {
            _m_lCanRecOplist.Clear();
        }
    }
}


/// <summary>
/// the item which for hero operation
/// </summary>
public class Actor3DRecOpInfo
{
    protected WCGActorOperation _m_sOperation;
    protected long _m_lActorRefID;
    private int _m_iLevel = 0;
    private WCGActorRefObj _m_aoActorRef = null;
    protected WCGActorLevel _m_alActorLevel = null;
    private WCGBattleTeam _m_bBattleTeam = null;
    /// <summary>
    /// Only stored and exposed through CheckCondition; nothing in this class reads it.
    /// </summary>
    private bool _m_bCheckCondition = false;

    private EWCGOperationStateType isComplete = EWCGOperationStateType.NOT_BEGIN;

    private EWCGOperationType _m_eOperationType = EWCGOperationType.NONE;

    private int _m_iPriorty = 0;

    public Actor3DRecOpInfo(long _id, int _level, WCGActorOperation _operation, WCGBattleTeam _team, bool _checkCondition)
    {
        _m_sOperation = _operation;
        _m_lActorRefID = _id;
        _m_iLevel = _level;
        // If the actor ref is missing, ActorLevel stays null.
        _m_aoActorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_lActorRefID);
        if (_m_aoActorRef != null)
        {
            _m_alActorLevel = _m_aoActorRef.GetLevelInfo(_m_iLevel);
        }
        _m_bBattleTeam = _team;

        _m_bCheckCondition = _checkCondition;

        // Type and priority are copied once here, so _operation must not be null.
        _m_eOperationType = _operation.operation_type;

        isComplete = EWCGOperationStateType.NOT_BEGIN;

        _m_iPriorty = _operation.operation_priority;
    }

    public WCGBattleTeam BattleTeam { get { return _m_bBattleTeam; } }
    public long ActorRefID { get { return _m_lActorRefID; } }
    public bool CheckCondition { get { return _m_bCheckCondition; } }
    public WCGActorOperation Operation { get { return _m_sOperation; } }

    public WCGGSpriteIndex icon { get { return _m_sOperation.icon; } }
    public EWCGOperationStateType Complete { get { return isComplete; } set { isComplete = value; } }

    public virtual EWCGOperationType OperationType { get { return _m_eOperationType; } }

    public WCGActorLevel ActorLevel { get { return _m_alActorLevel; } }

    public int Priority { get { return _m_iPriorty; } }

    /// <summary>
    /// record the actor Logic
    /// </summary>
    private WCGActorLogic _getActorLogic()
    {
        return _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_m_lActorRefID);
    }

    /// <summary>
    /// get operation process
    /// </summary>
    public float processRate()
    {
        // Looks up the first live actor with this ref id on each call, not a stored actor.
        WCGActorLogic _work = _getActorLogic();
        if (_work == null)
        {
            return 0;
        }
        if (!_work.OperationInfo.isOpIng)
        {
            return 0;
        }

        if (_work.OperationInfo.CurOperation == _m_sOperation)
        {
            return _work.OperationInfo.curOperationDealedRate;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// actor cancel his operation
    /// </summary>
    public bool cancelOp()
    {
        WCGActorLogic _actor = _getActorLogic();
        if (_actor == null)
        {
            return false;
        }

        // The state is reset before the cancel request is sent; with no actor the state stays
        // unchanged and false is returned.
        isComplete = EWCGOperationStateType.NOT_BEGIN;
        WCGSingleton<WCGBattleInteract>.instance.CancelOperation(_actor);

        return true;
    }

    /// <summary>
    /// actor exe operation
    /// </summary>
    public virtual void comfirmOp()
    {
        if (_m_sOperation == null)
        {
            return;
        }

        // NORMAL operations are sent straight to the actor. Other types start building placement
        // through the battle bar, using evolve_actor's id when it is nonzero and this entry's own
        // ref id when it is 0.
        if (_m_eOperationType == EWCGOperationType.NORMAL)
        {
            WCGActorLogic _actor = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_m_lActorRefID);

            if (_actor == null)
            {
                // With no actor of this ref id, a translated notice is shown and nothing is sent.
                _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*LACKPRODUCTIONBUILDING"));
                return;
            }

            if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_m_sOperation.actor_condition_list_show, _actor, null, 0))
            {
                return;
            }

            if (!WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(_m_sOperation.share_team_show_condition,
                _AWCGGStageBattle.instance.BattleMgr.SelfTeam, 0))
            {
                return;
            }

            WCGSingleton<WCGBattleInteract>.instance.ConfimActorOperation(_actor, _m_sOperation);
            // Marked ON_THE_WAY only after the confirm call, so an early return leaves the state
            // unchanged.
            isComplete = EWCGOperationStateType.ON_THE_WAY;
        }
        else
        {
            long _lActorRefID = _m_alActorLevel.evolve_actor.Id;
            if (_lActorRefID == 0)
            {
                WCGGGUIWndBattleBar.instance.setSelectBuilding(_m_lActorRefID, _m_eOperationType);
            }
            else
            {
                WCGGGUIWndBattleBar.instance.setSelectBuilding(_lActorRefID, _m_eOperationType);
            }
        }
    }

    #region Get Other Info

    public string operationIntroduce { get { return _m_sOperation.operation_introduce; } }
    public string operationDesc { get { return _m_sOperation.operation_desc; } }

    #endregion

    /// <summary>
    /// 再次检测操作的状态
    /// </summary>
    public bool checkEnable()
    {
        // Runs the same checks the manager uses when choosing shown entries, based on the
        // manager's team state.
        return WCGBattleTeamRecOpMgr.instance.checkRecState(this);
    }
}
