/// <summary>
/// The player's client state. A new state replaces the current one when it is not older than it
/// and the current state allows the change.
/// </summary>
public class WCGPlayerStateMachine
{
    private _AWCGBasePlayerState _m_sCurState = new WCGPlayerNoneState();

    public _AWCGBasePlayerState curState { get { return _m_sCurState; } }

    public bool chgState(_AWCGBasePlayerState _newState)
    {
        if (_newState == null || _newState.startTime < _m_sCurState.startTime || !_m_sCurState.canChgToState(_newState))
        {
            return false;
        }
        _AWCGBasePlayerState oldState = _m_sCurState;
        oldState.onLeaveState(_newState);
        _m_sCurState = _newState;
        _newState.onEnterState();
        return true;
    }
}

/// <summary>
/// A client state that mirrors the state the server reports (custom teaming counts as teaming).
/// </summary>
public class WCGPlayerServerState : _AWCGBasePlayerState
{
    private EWCGUserState _m_eServerState;

    public WCGPlayerServerState(EWCGUserState _serverState, long _startTime) : base(_startTime)
    {
        _m_eServerState = _serverState;
    }

    public override EWCGUserState serverState { get { return _m_eServerState; } }

    public override EWCGUserClientState state
    {
        get
        {
            switch (_m_eServerState)
            {
                case EWCGUserState.IDLE: return EWCGUserClientState.IDLE;
                case EWCGUserState.BATTLE: return EWCGUserClientState.BATTLE;
                case EWCGUserState.SEARCHING: return EWCGUserClientState.SEARCHING;
                case EWCGUserState.CONFIRMING: return EWCGUserClientState.CONFIRMING;
                default: return EWCGUserClientState.TEAMING;
            }
        }
    }

    public override void onEnterState() { }
    public override void onLeaveState(_AWCGBasePlayerState _newState) { }
    public override bool canChgToState(_AWCGBasePlayerState _state) { return true; }
}

/// <summary>
/// The player's team state and when it began.
/// </summary>
public class WCGPlayerTeamState
{
    public EWCGUserTeamState state;
    public long startTime;
}

public class WCGPlayerTeamStateMachine
{
    private WCGPlayerTeamState _m_sCurState = new WCGPlayerTeamState();

    public WCGPlayerTeamState curState { get { return _m_sCurState; } }

    /// <summary>
    /// False when the state is older than the current one or the same state.
    /// </summary>
    public bool chgState(EWCGUserTeamState _state, long _startTime)
    {
        if (_startTime < _m_sCurState.startTime || _state == _m_sCurState.state)
        {
            return false;
        }
        _m_sCurState = new WCGPlayerTeamState { state = _state, startTime = _startTime };
        return true;
    }
}
