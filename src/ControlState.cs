/// <summary>
/// Models an actor being held under control, such as stun or freeze, until a fixed end time, after
/// which CheckState hands off to the state machine's default state. Entering plays an effect chosen
/// by the control type, and exiting discards it. The shared effect handle carries that effect from
/// enter to exit. The end time and the control type are written as a long and then an int, and the
/// buffer constructor reads them back in that order, so both sides must change together.
/// </summary>
public class ControlState : AWCGActionState {
    public ControlState(WCGActorLogic _actor, EWCGControlState _state, long _beginTime, long _endTime)
        : base(_actor, _beginTime) {
        this._m_eControlState = _state;
        this._m_lEndTime = _endTime;
    }

    public ControlState(WCGActorLogic _actor, long _beginTime, long _serialize, byte[] _buff)
        : base(_actor, _beginTime, _serialize) {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        // Read order matches toByteBuff: end time first, then the control type as an int.
        this._m_lEndTime = buff.getLong();
        this._m_eControlState = (EWCGControlState)buff.getInt();
    }

    public override EWCGActorState State {
        get {
            return EWCGActorState.CONTROL;
        }
    }

    public override AWCGActionState CheckState(long _timeline) {
        // Inclusive check, so at exactly the end time the state already hands off; returning null
        // keeps this state.
        if (_timeline >= this._m_lEndTime) {
            return this._m_alActor.StateMechine.getDefaultState(_timeline);
        }
        return null;
    }

    public override void _onEnter(long _timeline) {
        // 开启一个控制状态
        // 在这里根据控制的类型来播放特效
        WCGCommonActionMonoTask.dealAction(this._initSfx);
    }

    protected void _initSfx() {
        switch (this._m_eControlState) {
            // NORMAL and unknown types play no effect, so the handle stays null and _discardSfx
            // has nothing to discard.
            case EWCGControlState.NORMAL:
                break;
            case EWCGControlState.STUN: {
                    // 眩晕
                    WCGSfxRefObj sfxObj = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(2011);
                    this._m_sSfxGo = this._m_alActor.BelongTeam.BattleMgr.SfxMgr.PlaySfx(this._m_alActor, sfxObj);
                }
                break;
            case EWCGControlState.FROZEN: {
                    // 冻结
                    WCGSfxRefObj sfxObj = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(2495);
                    this._m_sSfxGo = this._m_alActor.BelongTeam.BattleMgr.SfxMgr.PlaySfx(this._m_alActor, sfxObj);
                }
                break;
            default:
                break;
        }
    }

    public override bool canEnterState(AWCGActionState _state) {
        // 控制状态下，可以切换被眩晕、冻结、死亡
        if (_state.State == EWCGActorState.CONTROL || _state.State == EWCGActorState.DEATH || _state.State == EWCGActorState.DYING) {
            return true;
        }
        return false;
    }

    public override void _onExit(long _timeline) {
        // 退出控制状态
        // 在这里将控制特效销毁掉
        WCGCommonActionMonoTask.dealAction(this._discardSfx);
    }

    protected void _discardSfx() {
        if (this._m_sSfxGo != null) {
            this._m_sSfxGo.forceDiscard();
        }
        // Cleared even when already null, so a repeated exit finds nothing left to discard.
        this._m_sSfxGo = null;
    }

    public override string ToString() {
        return string.Format("控制状态, 序列号{0}", this.Serialize);
    }

    public override byte[] toByteBuff() {
        // Sized for exactly one long and one int, 8 + 4 = 12 bytes.
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(sizeof(long) + sizeof(int));
        buff.putLong(this._m_lEndTime);
        buff.putInt((int)this._m_eControlState);
        return buff.getBuf();
    }

    private long _m_lEndTime;

    private EWCGControlState _m_eControlState;

    /// <summary>
    /// Set on enter only for stun or freeze, and cleared on exit.
    /// </summary>
    private WCGPlaySfxMgr.WCGPlayerSfxObj _m_sSfxGo;
}
