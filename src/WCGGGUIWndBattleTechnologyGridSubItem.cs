/*
 * Wraps one row of the technology grid: it holds an actor reference and a nested technology items
 * grid built from the row's mono in _onWndInitDone. initItemsGrid sets the actor and fills the
 * nested grid, and the accessors feed the parent's sorting and bucketing, with fallback values
 * when no actor is set. Progress, recommendation and event calls from the parent are forwarded to
 * the nested grid, and reset and discard are passed down to it.
 */
using GarvaFen;

public class WCGGGUIWndBattleTechnologyGridSubItem : _ATALBasicUISubWnd<WCGGGUIMonoBattleTechnologyGridSubItem>
{
    private EWCGActorLocation _m_eLocationType;
    private int _m_iRecommend_condition;
    /// <summary>
    /// Set by initItemsGrid and null until then, in which case the accessors return fallback
    /// values.
    /// </summary>
    private WCGActorRefObj _m_dActorRefObj;
    private WCGGGUIWndBattleTechnologyItemsGrid _m_wBattleTechnologyItemsGrid;


    public WCGGGUIWndBattleTechnologyGridSubItem(WCGGGUIMonoBattleTechnologyGridSubItem _wnd) : base(_wnd)
    {
        
    }

    public WCGGGUIWndBattleTechnologyItemsGrid BattleTechnologyItemsGrid
    {
        get { return _m_wBattleTechnologyItemsGrid; }
    }


    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wBattleTechnologyItemsGrid != null)
        {
            _m_wBattleTechnologyItemsGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wBattleTechnologyItemsGrid != null)
        {
            _m_wBattleTechnologyItemsGrid.discard();
        }

        _m_wBattleTechnologyItemsGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        // The nested grid exists only when the mono has a technologyItemsGrid; every forwarding
        // method returns early without it.
        if (wnd.technologyItemsGrid != null)
        {
            _m_wBattleTechnologyItemsGrid = new WCGGGUIWndBattleTechnologyItemsGrid(wnd.technologyItemsGrid);
        }
    }

    //初始化Grid的数据
    public void initItemsGrid(WCGActorRefObj _actorRefObj)
    {
        // A null actor leaves the previous actor and grid contents unchanged; a non-null one
        // replaces the actor even when the nested grid is missing.
        if (_actorRefObj == null)
        {
            return;
        }

        _m_dActorRefObj = _actorRefObj;
        if (_m_wBattleTechnologyItemsGrid != null)
        {
            _m_wBattleTechnologyItemsGrid.initGrid(_actorRefObj);
        }
    }

    /// <summary>
    /// Without an actor this reports condition 1, and getLocationType reports DEVELOP, so the row
    /// is bucketed as if it had those values.
    /// </summary>
    public int Recommend_condition()
    {
        if (_m_dActorRefObj != null)
        {
            return _m_dActorRefObj.recommend_condition;
        }

        return 1;
    }

    /// <summary>
    /// The fallbacks keep an empty row sortable: priority 0 places it after prioritized rows, and
    /// id -1 ranks it before any positive id among zero-priority rows.
    /// </summary>
    public int OperationPriority()
    {
        if (_m_dActorRefObj != null)
        {
            return _m_dActorRefObj.operation_priority;
        }

        return 0;
    }

    public long ActorID()
    {
        if (_m_dActorRefObj != null)
        {
            return _m_dActorRefObj.id;
        }

        return -1;
    }

    public EWCGActorLocation getLocationType()
    {
        if (_m_dActorRefObj == null)
        {
            return EWCGActorLocation.DEVELOP;
        }

        return _m_dActorRefObj.actor_location;
    }

    //检查单个SubItem的所有item的OperationInfoProgress并且确认所有的SubItem的隐藏状态
    public void checkAllOperationProgressAndState()
    {
        if (_m_wBattleTechnologyItemsGrid == null)
        {
            return;
        }

        // The actor reference is read without a check, so initItemsGrid must run first. Progress
        // comes from the own team's first actor of the level-1 condition actor; failing that, a
        // CITY row uses its own actor and stops, and any other row calls setAllItemUnOperation and
        // then drives only the head item from the level-1 premise building's actor.
        var tempActor =
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(
                _m_dActorRefObj.GetLevelInfo(1).condition_actor.Id);
        if (tempActor != null)
        {
            _m_wBattleTechnologyItemsGrid.checkOperationProgressAndState(tempActor.OperationInfo);
        }
        else
        {
            if (_m_dActorRefObj.actor_unit_type == EWCGActorUnitType.CITY)
            {
                tempActor = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_m_dActorRefObj.id);
                if (tempActor != null)
                {
                    _m_wBattleTechnologyItemsGrid.checkOperationProgressAndState(tempActor.OperationInfo);
                }

                return;
            }

            _m_wBattleTechnologyItemsGrid.setAllItemUnOperation();
            tempActor =
                _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_m_dActorRefObj.GetLevelInfo(1)
                    .premise_building.Id);
            //处理第一个item逻辑
            if (tempActor != null)
            {
                _m_wBattleTechnologyItemsGrid.checkHeadItamProgressAndState(tempActor.OperationInfo);
            }

            // The head item state is refreshed even when no premise building actor was found.
            _m_wBattleTechnologyItemsGrid.checkHeadItemState();
        }
    }

    public void checkRecommonOperationState()
    {
        if (_m_wBattleTechnologyItemsGrid == null)
        {
            return;
        }

        // Visibility follows the nested grid's answer on each call, overriding any earlier showWnd
        // from the parent.
        if (_m_wBattleTechnologyItemsGrid.checkRecommonOperationState())
        {
            showWnd();
        }
        else
        {
            hideWnd();
        }
    }

    public void onActorOperationComplete(WCGActorLogic _logic, WCGActorOperation _operation)
    {
        if (_m_wBattleTechnologyItemsGrid == null)
        {
            return;
        }

        _m_wBattleTechnologyItemsGrid.onActorOperationComplete(_logic, _operation);
    }

    public void onRefreshAllItem()
    {
        if (_m_wBattleTechnologyItemsGrid == null)
        {
            return;
        }

        _m_wBattleTechnologyItemsGrid.onRefreshAllItem();
    }
}
