/*
 * Default resting state of an actor. It carries no data, never changes state by itself, serializes
 * to an empty buffer and accepts every state.
 */
using UnityEngine;

/**
 * 待机状态
 */
public class IdleActionState : AWCGActionState {

    public IdleActionState(WCGActorLogic _actor, long _beginTime)
        : base(_actor, _beginTime) {
    }

    public IdleActionState(WCGActorLogic _actor, long _beginTime, long _serialize, byte[] _buff)
        : base(_actor, _beginTime, _serialize) {
    }

    public override EWCGActorState State {
        get { return EWCGActorState.IDLE; }
    }

    public override AWCGActionState CheckState(long _timeline) {
        return null;
    }

    public override void _onEnter(long _timeline) {
    }

    public override bool canEnterState(AWCGActionState _state) {
        // Returns true for every state, whatever its kind.
        return true;
    }

    public override void _onExit(long _timeline) {
    }

    public override string ToString() {
        return string.Format("待机状态, 序列号{0}", this.Serialize);
    }

    public override byte[] toByteBuff() {
        return new byte[0];
    }
}
