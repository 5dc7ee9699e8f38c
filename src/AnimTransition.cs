/// <summary>
/// A timed transition from an animation state to a given target state.
/// </summary>
public class AnimTransition : fsm.TimerTransition
{
    public AnimTransition( AnimState _animState, fsm.State _targetState )
    {
        this.source = _animState;
        this.target = _targetState;
    }

    bool OnCheck()
    {
        return true;
    }
}
