/*
 * Each instance is one state of an actor's animation state machine, pairing one action type with
 * one facing direction. The constructor registers that pair with the model under a merged id and
 * hooks Play to onEnter. Play then passes the direction of the state being left to the model, when
 * that state was also an AnimState. CheckConditions asks the machine's checkCurState callback
 * which state should be current, and switches to it.
 */
using GarvaFen;

/*表现状态机*/
public class AnimState : fsm.State
{
    long stateId;
    WCGActorModel model;
    EWCGActorState animType;
    EWCGAnimDirection animDirection;

    public EWCGActorState AnimType
    {
        get { return animType; }
    }

    public EWCGAnimDirection AnimDirection
    {
        get { return animDirection; }
    }

    public AnimState( EWCGActorState _type, EWCGAnimDirection _direction, WCGActorModel _model, fsm.State _parent = null ) : base( _type.ToString() + "_" + _direction.ToString(), _parent )
    {
        // The id merges the integer values of the type and the direction, so each type and
        // direction pair gets its own key in the model.
        stateId = ALCommon.mergeInt((int)_type, (int)_direction);
        animType = _type;
        animDirection = _direction;
        
        model = _model;
        model.initAnim(stateId, animType, animDirection);
        
        onEnter += Play;
    }
    
    public override void CheckConditions()
    {
        if (machine.checkCurState == null)
        {
            base.CheckConditions();
            return;
        }
         
        AnimState next = machine.checkCurState(this) as AnimState;
        // When the callback returns nothing or this same state, nothing happens, so Play is not
        // re-run on every check.
        if (next == null || next == this)
            return;

        // The current state is exited before the new one is entered.
        machine.ExitStates(next, this);
        machine.EnterStates(next, this);
    }


    public  void Play(fsm.State _toExit, fsm.State _toEnter)
    {
        if(model == null)
        {
            return;
        }
        if (_toExit is AnimState)
        {
            model.playAnim(stateId, animType, (_toExit as AnimState).animDirection, animDirection);
        }
        else
        {
            model.playAnim(stateId, animType, EWCGAnimDirection.NONE, animDirection);
        }

    }
}
