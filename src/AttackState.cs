/*
 * Runs an actor's attack for a fixed action time and plays the skill's audio and sfx cues as
 * elapsed state time reaches their configured time points. One constructor takes live skill
 * objects; the other rebuilds the state from a buffer laid out as action time (long), skill id
 * (long) and level (int), the same order toByteBuff writes. Each CheckState call first checks the
 * end time and hands back the state machine's default state once it is reached; otherwise it
 * advances the audio and sfx cursors. Enter and exit pass their view work to
 * WCGCommonActionMonoTask instead of touching the view directly.
 */
using UnityEngine;
using System;

/**
 * 攻击状态
 */
public class AttackState : AWCGActionState {
    private long _m_lActionTime; //攻击的时间
    private long _m_lEndTime;
    private WCGSkillRefObj _m_soSkillRefObj;
    private WCGSkillLevelObj _m_soSkillLevelObj;

    /// <summary>
    /// Cursor to the next audio cue to play. 0 plays cues from the first one; -1 tells CheckState
    /// to seek to the current elapsed time before playing anything.
    /// </summary>
    private int _m_iAudioTimeLineIndex;
    private int _m_iSfxIimeLineIndex;

    /// <summary>
    /// Ratio of the skill's configured action_time to the real action time; cue times are divided
    /// by it. Example: action_time 1000 and real time 500 give 2, so a cue set at 400 fires at 200
    /// elapsed.
    /// </summary>
    private float _m_factionSpeed;

    public AttackState(WCGActorLogic _actor, WCGSkillRefObj _skillRef, WCGSkillLevelObj _skillLevelRef, long _beginTime, long _actionTime)
        : base(_actor, _beginTime) {
        this._m_lActionTime = _actionTime;
        this._m_lEndTime = _beginTime + _actionTime;
        this._m_soSkillRefObj= _skillRef;
        this._m_soSkillLevelObj = _skillLevelRef;
        // A zero or negative action time gives a factor of 1, which keeps the cue divisions away
        // from zero.
        this._m_factionSpeed = this._m_lActionTime > 0 ? this._m_soSkillLevelObj.action_time * (1.0f) / this._m_lActionTime : 1;

        this._m_iAudioTimeLineIndex = 0;
        this._m_iSfxIimeLineIndex = 0;
    }

    public AttackState(WCGActorLogic _actor, long _beginTime, long _serialize,  byte[] _buff) 
        : base(_actor, _beginTime, _serialize) {
        ALBasicProtocolPack.ALProtocolBuf _buf = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        this._m_lActionTime = _buf.getLong();
        this._m_lEndTime = _beginTime + this._m_lActionTime;
        long _skillId = _buf.getLong();
        int _skillLevel = _buf.getInt();

        this._m_soSkillRefObj = WCGSingleton<WCGRefCoreMgr>.instance.skillMap.getRef(_skillId);
        if (null != this._m_soSkillRefObj) {
            this._m_soSkillLevelObj = this._m_soSkillRefObj.getLevelInfo(_skillLevel);
        }
        // The skill or level lookup can yield null, so a missing level object also falls back to a
        // factor of 1.
        this._m_factionSpeed = (this._m_lActionTime > 0 && null != this._m_soSkillLevelObj) ? this._m_soSkillLevelObj.action_time * (1.0f) / this._m_lActionTime : 1;

        // A rebuilt state may start partway through the attack, so -1 makes CheckState skip cues
        // that have already passed instead of replaying all of them.
        this._m_iAudioTimeLineIndex = -1;
        this._m_iSfxIimeLineIndex = -1;
    }

    public override EWCGActorState State {
        get { return EWCGActorState.ATTACK; }
    }

    public override AWCGActionState CheckState(long _timeline) {
        // The end check comes first, so no cue fires on the tick that ends the attack.
        if (_timeline >= this._m_lEndTime) {
            //回到Default状态
            return (_m_alActor.StateMechine.getDefaultState(_timeline));
        }

        long _stateTime = _timeline - this.BeginTime; //状态时间时间
        //判断是否要播放音频
        if (null != this._m_soSkillLevelObj && this._m_soSkillLevelObj.aduio_time_line_list.Count > 0) {
            // Seek step: picks the last cue whose scaled time is strictly before stateTime. The
            // while loop below then plays that cue once. Example: cues at 100, 200 and 300, factor
            // 1, stateTime 250: the index becomes 1, 200 plays, and 300 waits.
            if(this._m_iAudioTimeLineIndex == -1 ) {
                this._m_iAudioTimeLineIndex = 0;
                for (int i = 0; i < this._m_soSkillLevelObj.aduio_time_line_list.Count; ++i) {
                    if (this._m_soSkillLevelObj.aduio_time_line_list[i].timeLine/this._m_factionSpeed < _stateTime) {
                        this._m_iAudioTimeLineIndex = i;
                    } else {
                        break;
                    }
                }
            }
            // Plays every cue whose scaled time is at or before stateTime and moves the index past
            // it, so each cue plays once. A long tick can fire several cues in one call.
            while (this._m_iAudioTimeLineIndex < this._m_soSkillLevelObj.aduio_time_line_list.Count) {  //自动声音的播放
                if (this._m_soSkillLevelObj.aduio_time_line_list[this._m_iAudioTimeLineIndex].timeLine / this._m_factionSpeed <= _stateTime) {
                    WCGPlayOneAudioRandomMonoTask.dealAction(this._m_soSkillLevelObj.aduio_time_line_list[this._m_iAudioTimeLineIndex].audio_id_list, null, this._m_alActor.ViewPos);
                    this._m_iAudioTimeLineIndex++;
                } else {
                    break;
                }
            }
        }
        //英雄攻击的时候，Sfx处理  就是精灵动画播放
        if (null != this._m_soSkillLevelObj && this._m_soSkillLevelObj.sfx_time_line_list.Count > 0) {
            // Same seek and play rules as audio, applied to the sfx list with its own cursor.
            if (this._m_iSfxIimeLineIndex == -1 ) {
                this._m_iSfxIimeLineIndex = 0;
                for (int i = 0; i <this._m_soSkillLevelObj.sfx_time_line_list.Count; ++i) {
                    if (this._m_soSkillLevelObj.sfx_time_line_list[i].time_line/this._m_factionSpeed <  _stateTime) {
                        this._m_iSfxIimeLineIndex = i;
                    } else {
                        break;
                    }
                }
            }
            while (this._m_iSfxIimeLineIndex < this._m_soSkillLevelObj.sfx_time_line_list.Count) {
                if (this._m_soSkillLevelObj.sfx_time_line_list[this._m_iSfxIimeLineIndex].time_line / this._m_factionSpeed <= _stateTime) {
                    WCGPlayActorSfxMonoTask.dealAction(this._m_alActor, this._m_soSkillLevelObj.sfx_time_line_list[this._m_iSfxIimeLineIndex].self_sfx_id_list);
                    this._m_iSfxIimeLineIndex++;
                } else {
                    break;
                }
            }
        }
        // Null keeps the actor in the attack state.
        return null;
    }

    public override void _onEnter(long _timeline) {
        WCGCommonActionMonoTask.dealAction(_dealStateAction);
    }

    protected void _dealStateAction() {
        if (_m_alActor.ActorView != null) {
            // The animation speed uses the same factor as the cues, so the animation fits the real
            // action time.
            _m_alActor.ActorView.ChageAnimSpeed(EWCGActorState.ATTACK,  this._m_factionSpeed);
            // Without a level object, an empty action name is passed.
            _m_alActor.ActorView.AttackTo(null == this._m_soSkillLevelObj ? string.Empty : this._m_soSkillLevelObj.action_name, true, this._m_alActor.Forward.ToVector3(0.0f));
        }
    }

    public override bool canEnterState(AWCGActionState _state) {
        // True only when the given state is CONTROL, DEATH or DYING.
        if (_state.State == EWCGActorState.CONTROL
            || _state.State == EWCGActorState.DEATH
            || _state.State == EWCGActorState.DYING) {
            return true;
        }
        return false;
    }

    public override void _onExit(long _timeline) {
        WCGCommonActionMonoTask.dealAction(_dealExitAction);
    }

    protected void _dealExitAction() {
        if (_m_alActor.ActorView != null) {
            // Passing false ends the attack animation that _dealStateAction started.
            _m_alActor.ActorView.AttackTo(null == this._m_soSkillLevelObj ? string.Empty: this._m_soSkillLevelObj.action_name, false, Vector3.zero);
        }
    }

    public override string ToString() {
        return string.Format("攻击状态, 序列号{0}", this.Serialize);
    }

    public override byte[] toByteBuff() {
        // 20 bytes = 8 + 8 + 4. The write order must match the buffer constructor's read order.
        ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(20);
        _buf.putLong(this._m_lActionTime);
        _buf.putLong(this._m_soSkillLevelObj.id);
        _buf.putInt(this._m_soSkillLevelObj.level);
        return _buf.getBuf();
    }
}
