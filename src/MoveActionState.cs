/*
 * Moves an actor in a fixed direction until an end time, then CheckState returns the state
 * machine's default state. Its data (end time, speed and direction x and z) round-trips through
 * toByteBuff and the buffer constructor in that order. Entering starts the move animation through
 * WCGCommonActionMonoTask, scaled to the actor's base move speed; exiting stops it the same way.
 */
using UnityEngine;

/**
 * 移动状态
 */
public class MoveActionState : AWCGActionState {
    private DLMapPos _m_vDirection; //移动的方向
    private float _m_fMoveSpeed; //移动速度
    private long _m_lEndTime;

    public MoveActionState(WCGActorLogic _actor, long _beginTime, long _endTime, float _moveSpeed, DLMapPos _direction)
        : base(_actor, _beginTime) {
        this._m_lEndTime = _endTime;
        this._m_fMoveSpeed = _moveSpeed;
        this._m_vDirection = _direction;
    }

    public MoveActionState(WCGActorLogic _actor, long _beginTime, long _serialize, byte[] _buff)
        : base(_actor, _beginTime, _serialize) {
        ALBasicProtocolPack.ALProtocolBuf _buf = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        this._m_lEndTime = _buf.getLong();
        this._m_fMoveSpeed = _buf.getFloat();
        // C# evaluates arguments left to right, so the first int read becomes x and the second z,
        // matching toByteBuff.
        this._m_vDirection = new DLMapPos(_buf.getInt(), _buf.getInt());
    }

    public override EWCGActorState State {
        get { return EWCGActorState.MOVE; }
    }

    public override AWCGActionState CheckState(long _timeline) {
        if (_timeline >= this._m_lEndTime) {
            //回到Default状态
            return (_m_alActor.StateMechine.getDefaultState(_timeline));
        }
        return null;
    }


    public override void _onEnter(long _timeline) {
        WCGCommonActionMonoTask.dealAction(this._moveActor);
    }

    protected void _moveActor() {
        if (_m_alActor.ActorView != null) {
            if (_m_alActor.ActorView != null) {
                //动作播放速度
                if (this._m_fMoveSpeed >= 0) {
                    float _moveSpeed = _m_alActor.basicPropertyContainer.getValue(EWCGPropertyType.MOVE_SPEED);
                    _m_alActor.ActorView.ChageAnimSpeed(EWCGActorState.MOVE, this._m_fMoveSpeed / _moveSpeed);
                } else {
                    _m_alActor.ActorView.ChageAnimSpeed(EWCGActorState.MOVE, 1);
                }
            }
            _m_alActor.ActorView.MoveTo(true, _m_vDirection.ToVector3(0.0f));
        }
    }

    public override bool canEnterState(AWCGActionState _state) {
        // Accepts every state except IDLE.
        if (_state.State != EWCGActorState.IDLE) {
            return true;
        }
        return false;
    }

    public override void _onExit(long _timeline) {
        WCGCommonActionMonoTask.dealAction(this._onExitMoveActor);
    }

    protected void _onExitMoveActor() {
        if (_m_alActor.ActorView != null) {
            _m_alActor.ActorView.MoveTo(false, Vector3.zero);
        }
    }

    public override string ToString() {
        return string.Format("移动状态, 序列号{0}", this.Serialize);
    }

    public override byte[] toByteBuff() {
        // 20 bytes = 8 (end time) + 4 (speed) + 4 + 4 (direction).
        ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(20);
        _buf.putLong(this._m_lEndTime);
        _buf.putFloat(this._m_fMoveSpeed);
        _buf.putInt(this._m_vDirection.x);
        _buf.putInt(this._m_vDirection.z);
        return _buf.getBuf();
    }
}
