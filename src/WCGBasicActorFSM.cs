/*
 * Builds 24 animation states, covering idle, move and attack in 8 directions each, as children of
 * stateMachine. It installs getCurAniState as the machine's checkCurState, so
 * AnimState.CheckConditions picks the state from the flags and direction held here. SetMove,
 * SetAttack and setDirection only change those fields. The visible animation switches on the next
 * condition check, not at once.
 */
using GarvaFen;
using UnityEngine;
using fsm;

public class WCGBasicActorFSM : FSMBase
{
    public EWCGAnimDirection direction = EWCGAnimDirection.DOWN;//默认方向
    WCGActorModel model;
    AnimState[] moveStateList = new AnimState[8];
    AnimState[] attackStateList = new AnimState[8];
    AnimState[] idleStateList = new AnimState[8];

    bool inMove = false;
    bool inAttack = false;

    public bool flip = false;

	public WCGBasicActorFSM( WCGActorModel _model, EWCGAnimDirection _default = EWCGAnimDirection.DOWN )
    {
        model = _model;
        direction = _default;
        Init();
        InitState();
        // The callback is set only after InitState, so every array slot it indexes already holds a
        // state.
        stateMachine.checkCurState = this.getCurAniState;
    }

    private void InitState()
    {
        for (int i = 0; i < idleStateList.Length; i++)
            idleStateList[i] = new AnimState(EWCGActorState.IDLE, (EWCGAnimDirection)(i + 1), model, stateMachine);
        for (int i = 0; i < moveStateList.Length; i++)
            moveStateList[i] = new AnimState(EWCGActorState.MOVE, (EWCGAnimDirection)(i + 1), model, stateMachine);
        for (int i = 0; i < attackStateList.Length; i++)
            attackStateList[i] = new AnimState( EWCGActorState.ATTACK, (EWCGAnimDirection)(i + 1), model, stateMachine);
    }

    public AnimState getCurAniState( fsm.State _curState )
    {
        // Attack outranks move, and move outranks idle. With both flags set, the attack state for
        // the current direction is chosen.
        if (inAttack)
        {
            return attackStateList[(int)direction - 1];
        }
        else if (inMove)
        {
            return moveStateList[(int)direction - 1];
        }
        else
        {
            return idleStateList[(int)direction - 1];
        }
    }

    public bool CheckDirection( EWCGAnimDirection _direction )
    {
        return direction == _direction;
    }

    public void SetMove( bool _move )
    {
        inMove = _move;
    }

    public void SetAttack( bool _attack )
    {
        inAttack = _attack;
    }

    public void setFlip( bool _flip )
    {
        // Unlike the other setters, flipping goes straight to the model instead of waiting for a
        // state check.
        flip = _flip;
        model.setFlip( _flip, false );
    }

    public void setDirection( EWCGAnimDirection _direction )
    {
        direction = _direction;
    }
}
