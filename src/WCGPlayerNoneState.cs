/*
 * Default player state that reports IDLE to the server and NONE on the client, and does nothing on
 * entry or exit.
 */
using UnityEngine;

public class WCGPlayerNoneState : _AWCGBasePlayerState {
	public WCGPlayerNoneState () : base(0) { }
	
	public override EWCGUserState serverState { get { return EWCGUserState.IDLE; } }
	public override EWCGUserClientState state { get { return EWCGUserClientState.NONE; } }

	public override void onEnterState () { }
	public override void onLeaveState (_AWCGBasePlayerState _newState) { }

	/// <summary>
	/// Accepts any target state, so a player can always leave this one.
	/// </summary>
	public override bool canChgToState (_AWCGBasePlayerState _state) { return true; }
}
