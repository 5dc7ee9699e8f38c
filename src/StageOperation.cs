/*
 * Defines the battle UI operation states: each subclass reports a BattleUIState and, on entry,
 * installs an input listener and sets up the area assist objects. Callers attach one-shot
 * callbacks through enterDelegate and exitDelegate. OnEnter and OnExit run the stored callback,
 * clear it, and then call the subclass hook with the state being left or entered.
 */
using System;

public abstract class StageOperation
{
  public abstract BattleUIState State { get; }

  private Action _m_dEnterDelegate;
  private Action _m_dExitDelegate;
  public Action enterDelegate
  {
    get
    {
      return _m_dEnterDelegate;
    }
    set
    {
      _m_dEnterDelegate = value;
    }
  }
  public Action exitDelegate
  {
    get
    {
      return _m_dExitDelegate;
    }
    set
    {
      _m_dExitDelegate = value;
    }
  }

  /// <summary>
  /// The enter callback runs before _OnEnter and is then cleared, so a callback fires only on the
  /// next entry and must be assigned again for any later entry.
  /// </summary>
  public void OnEnter(StageOperation _exitState)
  {
    if (_m_dEnterDelegate != null)
    {
      _m_dEnterDelegate();
    }
    _m_dEnterDelegate = null;
    _OnEnter(_exitState);
  }
  /// <summary>
  /// Works like OnEnter: the stored exit callback fires once and is cleared before _OnExit sees the
  /// state that is taking over.
  /// </summary>
  public void OnExit(StageOperation _enterState)
  {
    if (_m_dExitDelegate != null)
    {
      _m_dExitDelegate();
    }
    _m_dExitDelegate = null;
    _OnExit(_enterState);
  }

  protected abstract void _OnEnter(StageOperation _exitState);
  protected abstract void _OnExit(StageOperation _enterState);
}



public class NormalStageOp : StageOperation
{
  public override BattleUIState State
  {
    get
    {
      return BattleUIState.NONE;
    }
  }

  protected override void _OnEnter(StageOperation _exitState)
  {
    WCGSingleton<WCGInputListener>.instance.currentInput = new WCGBattleInputListener();
    WCGAreaAssistOpMgr.instance.hideAll();
  }
  protected override void _OnExit(StageOperation _enterState)
  {
    
  }
}


public class TestStageOp : StageOperation
{
  public override BattleUIState State
  {
    get
    {
      return BattleUIState.TEST;
    }
  }

  protected override void _OnEnter(StageOperation _exitState)
  {
    WCGSingleton<WCGInputListener>.instance.currentInput = new WCGTestBattleInputListener();
    WCGAreaAssistOpMgr.instance.hideAll();
  }
  protected override void _OnExit(StageOperation _enterState)
  {
    
  }
}


/// <summary>
/// Actor placement state. It keeps the team, actor reference and level given at construction. On
/// entry it refreshes every area assist object, using the battle manager's CheckAreaEnable as the
/// test.
/// </summary>
public class CreateActorStageOp : StageOperation
{
  public WCGActorRefObj _m_lActor;
  public WCGActorLevel _m_iLevel;
  public WCGBattleTeam _m_sTeam;

  public CreateActorStageOp(WCGBattleTeam _team, WCGActorRefObj _actorRef, WCGActorLevel _actorLevel)
  {
    _m_lActor = _actorRef;
    _m_iLevel = _actorLevel;
    _m_sTeam = _team;
  }

  public override BattleUIState State
  {
    get
    {
      return BattleUIState.PUT_ACTOR;
    }
  }

  protected override void _OnEnter(StageOperation _exitState)
  {
    WCGSingleton<WCGInputListener>.instance.currentInput = new WCGBattleInputListener();
    WCGAreaAssistOpMgr.instance.refreshAllAssistObj(_AWCGGStageBattle.instance.BattleMgr.CheckAreaEnable);
  }
  protected override void _OnExit(StageOperation _enterState)
  {
    
  }
}
