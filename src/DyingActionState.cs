/*
 * Marks an actor as dying. The state holds no data, never ends on its own because CheckState
 * always returns null, and serializes to an empty buffer.
 */
using UnityEngine;

/**
 * 
 * 临死状态
 */
public class DyingActionState : AWCGActionState {

     public DyingActionState(WCGActorLogic _actor, long _beginTime)
        :base(_actor, _beginTime) {
    }

    public DyingActionState(WCGActorLogic _actor, long _beginTime, long _serialize, byte[] _buff)
        : base(_actor, _beginTime, _serialize) {
    }

    public override EWCGActorState State {
        get { return EWCGActorState.DYING; }
    }

    public override AWCGActionState CheckState(long _timeline) {
        return null;
    }

    public override void _onEnter(long _timeline) {
    }

    public override bool canEnterState(AWCGActionState _state) {
        // True only for DEATH.
        if(_state.State == EWCGActorState.DEATH) {
            return true;
        }
        return false;
    }

    public override void _onExit(long _timeline) {
    }

    public override string ToString() {
        return string.Format("临死状态, 序列号{0}", this.Serialize);
    }

    public override byte[] toByteBuff() {
        return new byte[0];
    }
}
