/// <summary>
/// A state of the player on the client (idle, matching, confirming, in battle...), with the state
/// the server knows the player in and the moment it began.
/// </summary>
public abstract class _AWCGBasePlayerState
{
    private long _m_lStartTime;

    protected _AWCGBasePlayerState(long _startTime)
    {
        _m_lStartTime = _startTime;
    }

    public long startTime { get { return _m_lStartTime; } }

    // 在此状态中经过的秒数 (server time)
    public float statProcessTime { get { return (WCGFpsAndPingMgr.instance.serverTimeTag - _m_lStartTime) / 1000f; } }

    public abstract EWCGUserState serverState { get; }
    public abstract EWCGUserClientState state { get; }

    public abstract void onEnterState();
    public abstract void onLeaveState(_AWCGBasePlayerState _newState);
    public abstract bool canChgToState(_AWCGBasePlayerState _state);
}
