/*
 * One team's entry in the replay panel, showing the player name, an actor grid and a hero grid.
 * setReplayTeam stores the team, subscribes to its actor-list, team-property and hero-state
 * events, then fills both grids. The handlers send hero changes to a full hero-list refresh and
 * other actor changes to the actor grid. _onHideWnd removes the subscriptions through the stored
 * team.
 */
using UnityEngine;
using GarvaFen;

//-------------------------------------------------------------
public class WCGGGUIWndReplayTeamItem : _ATALBasicUISubWnd<WCGGGUIMonoReplayTeamItem>
//============================================================= 
{
    private WCGGGUIWndReplayActorGrid _m_wActorGrid = null;
    private WCGGGUIWndReplayHeroGrid _m_wHeroGrid = null;

    /// <summary>
    /// Team bound by the last setReplayTeam. _onHideWnd needs it to unsubscribe from the same event
    /// sources.
    /// </summary>
    private WCGBattleTeam _m_btTeam = null;

    public WCGGGUIWndReplayTeamItem(WCGGGUIMonoReplayTeamItem _wnd) : base(_wnd) { }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onHideWnd()
    {
        if (_m_btTeam != null)
        {
            _m_btTeam._m_dActorListChg -= _onRefreshBattleUnit;
            _m_btTeam.propertyChgDelegate -= _onTeamPropertyChg;
            _m_btTeam.heroMgr.onHeroStateChg -= _onHeroStateChange;
        }
    }

    protected override void _onReset()
    {
        if (_m_wActorGrid != null)
        {
            _m_wActorGrid.resetWnd();
        }
        if (_m_wHeroGrid != null)
        {
            _m_wHeroGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wActorGrid != null)
        {
            _m_wActorGrid.discard();
        }
        _m_wActorGrid = null;

        if (_m_wHeroGrid != null)
        {
            _m_wHeroGrid.discard();
        }
        _m_wHeroGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoActorGrid != null)
        {
            _m_wActorGrid = new WCGGGUIWndReplayActorGrid(wnd.monoActorGrid);
        }

        if (wnd.monoHeroGrid != null)
        {
            _m_wHeroGrid = new WCGGGUIWndReplayHeroGrid(wnd.monoHeroGrid);
        }
    }

    public void setReplayTeam(WCGBattleTeam _battleTeam)
    {
        if (_battleTeam == null)
        {
            return;
        }

        _m_btTeam = _battleTeam;

        _m_btTeam._m_dActorListChg += _onRefreshBattleUnit;
        _m_btTeam.propertyChgDelegate += _onTeamPropertyChg;
        _m_btTeam.heroMgr.onHeroStateChg += _onHeroStateChange;

        if (wnd != null && _battleTeam.Player != null)
        {
            ALUGUICommon.setLabelTxt(wnd.txtPlayerName, _battleTeam.Player.playerName);
        }
        if (_m_wActorGrid != null)
        {
            _m_wActorGrid.initActorData(_battleTeam);
        }
        if (_m_wHeroGrid != null)
        {
            _m_wHeroGrid.initHeroList(_battleTeam);
        }
    }

    /// <summary>
    /// Split by actor type: any hero change redraws every hero item, while other actors go to the
    /// actor grid together with the change type.
    /// </summary>
    protected void _onRefreshBattleUnit(WCGActorLogic _actor, EWCGActorChgType _type)
    {
        if (_actor.ActorRef.actor_type == EWCGActorType.HERO)
        {
            if (_m_wHeroGrid != null)
            {
                _m_wHeroGrid.refreshHeroList();
            }
        }
        else
        {
            if (_m_wActorGrid != null)
            {
                _m_wActorGrid.onRefreshActorList(_actor, _type);
            }
        }
    }

    /// <summary>
    /// Only HERO_NUM changes are handled. The value itself is not used, because every hero item is
    /// redrawn.
    /// </summary>
    protected void _onTeamPropertyChg(EWCGTeamPropertyType _propertyType, float _value)
    {
        if (_propertyType == EWCGTeamPropertyType.HERO_NUM)
        {// 刷新英雄队列
            if (_m_wHeroGrid != null)
            {
                _m_wHeroGrid.refreshHeroList();
            }
        }
    }

    /// <summary>
    /// Both the previous state and the hero entry are ignored; every item in the hero grid is
    /// redrawn.
    /// </summary>
    protected void _onHeroStateChange(EWCGHeroState _preHeroState, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo)
    {
        if (_m_wHeroGrid != null)
        {
            _m_wHeroGrid.refreshHeroList();
        }
    }
}
