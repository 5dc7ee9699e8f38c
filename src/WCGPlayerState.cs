/*
 * Two client player states, for battle loading done and battle end; both report BATTLE to the
 * server, do nothing on enter or leave, and accept any next state.
 */
using UnityEngine;

public class WCGPlayerBattleEndState : _AWCGBasePlayerState {
  public WCGPlayerBattleEndState(long _startTime) : base(_startTime) { }
  public override EWCGUserState serverState {
    get {
      return EWCGUserState.BATTLE;
    }
  }

  public override EWCGUserClientState state {
    get {
      return EWCGUserClientState.BATTLE_END;
    }
  }

  public override void onEnterState() {
  }

  public override void onLeaveState(_AWCGBasePlayerState _newState) {
  }

  /// <summary>
  /// Returning true lets battle end change to any state.
  /// </summary>
  public override bool canChgToState(_AWCGBasePlayerState _state) {
    return true;
  }
}

public class WCGPlayerBattleLoadDoneState : _AWCGBasePlayerState {
  public WCGPlayerBattleLoadDoneState(long _startTime) : base(_startTime) { }
  public override EWCGUserState serverState {
    get {
      return EWCGUserState.BATTLE;
    }
  }

  public override EWCGUserClientState state {
    get {
      return EWCGUserClientState.BATTLE_LOAD_DONE;
    }
  }

  public override void onEnterState() {
  }

  public override void onLeaveState(_AWCGBasePlayerState _newState) {
  }

  /// <summary>
  /// Likewise any state may follow load done.
  /// </summary>
  public override bool canChgToState(_AWCGBasePlayerState _state) {
    return true;
  }
}
