/*
 * A bullet that flies out to a point bullet_length from its start while slowing to a stop, rests
 * 100 ms, then speeds back toward the caster. CheckEnd drives the logical flight on the battle
 * timeline: it advances a fixed-point position, sweeps the segment just travelled for targets and
 * decides when the bullet ends. TickFrame moves the visible object along the same speed curve on
 * frame time. initCal fills the curve values from the bullet ref, caster and sender radius, so
 * those must be set first.
 */
using ALBasicProtocolPack;
using UnityEngine;

public class WCGBackForthBullet : WCGBasicBullet
{
    protected int _m_iHittingCount;
    WCGVector _m_vPrePos = WCGVector.createZero();
    WCGVector _m_vCurPos = WCGVector.createZero();
    /// <summary>
    /// The logic and view updates keep separate clocks: the last CheckEnd time and the last
    /// TickFrame time.
    /// </summary>
    private long _m_preTickTime;
    private long _m_preFrameTime;
    protected long _m_lSenderRadius;
    private long _m_lForthTime;
    private long _m_lAccSpeed;
    private long _m_lDisableSqrRange;

    public WCGBackForthBullet()
        : base()
    {
    }

    void initCal()
    {
        // Example: bullet_length 500, both radii 50 and speed 900 give (1000 - 100) * 1000 / 900 =
        // 1000 ms out, acceleration 900 * 1000 / 1000 = 900 per second, and a disable range of 900
        // * 900 / 10000 = 81.
        _m_lForthTime = (2 * _m_sBulletRef.bullet_length - _m_lSenderRadius - _m_sCaster.radius) * 1000 / _m_sBulletRef.speed;
        _m_lAccSpeed = _m_sBulletRef.speed * 1000 / _m_lForthTime;
        _m_lDisableSqrRange = _m_sBulletRef.speed * _m_sBulletRef.speed / 10000;
    }

    /// <summary>
    /// With F the outward time and r the time since begin, the phases are: up to F, a linear
    /// slowdown from full speed to 0; the next 100 ms, 0; the next F ms, speed-up from 0; after
    /// that, full speed. With speed 900 and F 1000, r 250 gives 675, r 1050 gives 0, r 1600 gives
    /// 450 and r 2200 gives 900.
    /// </summary>
    int getSpeedByTime(long _timeLine)
    {
        long _runTime = _timeLine - _m_lBeginTime;
        if (_runTime <= _m_lForthTime)
        {
            return (int)(_m_sBulletRef.speed * (_m_lForthTime - _runTime) / _m_lForthTime);
        }
        else if (_runTime - _m_lForthTime < 100)
        {
            return 0;
        }
        else if (_runTime - 100 - _m_lForthTime < _m_lForthTime)
        {
            return (int)((_m_lAccSpeed * (_runTime - 100 - _m_lForthTime)) / 1000);
        }
        return _m_sBulletRef.speed;
    }

    /// <summary>
    /// Moves by the average of the speeds at the previous and current tick times, multiplied by the
    /// elapsed time. Speeds 675 and 450 over 100 ms give 1125 * 100 / 1000 / 2 = 56 with integer
    /// division. The bullet heads for the target point until F + 100 ms, then for the caster's
    /// center.
    /// </summary>
    void updateBullet(long _timeLine)
    {
        int _lastSpeed = getSpeedByTime(_m_preTickTime);
        int _curSpeed = getSpeedByTime(_timeLine);
        _m_vPrePos.setValue(_m_vCurPos);
        var _lMoveDis = ((_curSpeed + _lastSpeed) * (_timeLine - _m_preTickTime) / 1000 / 2);
        var _isFinish = (_timeLine - _m_lBeginTime > _m_lForthTime + 100 ? true : false);

        if (!_isFinish)
        {
            _m_vCurPos = this._m_vPrePos + ((this._m_sTarget.tarPos - this._m_vPrePos).normalized.mul(WCGFloatValue.makeFromValue(_lMoveDis)));
        }
        else
        {
            _m_vCurPos = this._m_vPrePos + ((this._m_sCaster.CenterPos - this._m_vPrePos).normalized.mul(WCGFloatValue.makeFromValue(_lMoveDis)));
        }
        _m_preTickTime = _timeLine;
    }

    public override bool CheckEnd(long _timeLine)
    {
        updateBullet(_timeLine);
        if (this._m_sBulletRef.range_effect_list.Count > 0 && !_isExceedMaxHittingQuantity())
        {
            // Sweeps a rectangle, the bullet's width wide, from the previous position to the
            // current one. No earlier hits are recorded, so an actor crossed on both legs is
            // processed on each.
            WCGVector _vector = _m_vCurPos - this._m_vPrePos;
            // Both lists come from the battle manager's pool. The target list goes back in
            // finally, even on an early return.
            var _targetList = _m_sCaster.BelongTeam.BattleMgr.popNewActorList();
            try
            {
                var _allList = _m_sCaster.BelongTeam.BattleMgr.popNewActorList();
                _m_sCaster.BelongTeam.BattleMgr.GetActorList(_allList);
                WCGBattleCommon.GetRectActorList(_allList, this._m_vPrePos,
                                                            WCGVector.Normalize(_vector),
                                                            WCGFloatValue.makeFromValue(_m_sBulletRef.width),
                                                            WCGVector.Distance(_vector),
                                                            _targetList);
                _m_sCaster.BelongTeam.BattleMgr.pushBackActorList(_allList);
                _allList = null;

                if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                {
                    StringLog.AddLog(_timeLine, string.Format("子弹效果  释放者 id:{0} sid{1},目标位置:{2} 目标数量:{3}, 子弹id:{4}",
                        _m_sCaster.ActorRef.id,
                        _m_sCaster.Sid,
                        _m_sTarget.tarPos.ToString(),
                        _targetList.Count,
                        _m_sBulletRef.id));
                }
                for (int i = 0; i < _targetList.Count; i++)
                {
                    if (_targetList[i].CannotSelect() || _targetList[i].IsDeath() ||
                            !WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_m_sCaster, _targetList[i], _m_sBulletRef.check_tar_enable_condition, true, _timeLine))
                    {
                        continue;
                    }
                    // Once the cap is reached, effects stop, but the end-condition check and hit
                    // counting still run for later targets.
                    if (!_isExceedMaxHittingQuantity())
                    {
                        EffectCommand.directDealEffectList(_m_sCaster,
                                                          new WCGAITarAllInfoInstance(_targetList[i]),
                                                          _m_sBulletRef.range_effect_list,
                                                          0,
                                                          _timeLine);
                    }
                    if (this._m_sBulletRef.end_condition != null
                        && this._m_sBulletRef.end_condition != null
                        && this._m_sBulletRef.end_condition.hasCondition()
                        && WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_m_sCaster, _targetList[i], _m_sBulletRef.end_condition, false, _timeLine)
                        )
                    {
                        _triggerEffect(new WCGAITarInfoInstance(_targetList[i]), _timeLine);
                        WCGCommonActionMonoTask.dealAction(_dealEndSfx);
                        return true;
                    }
                    _m_iHittingCount++;
                    //到达最大命中次数
                    if (this.bulletRef.max_hit_end
                        && this._isExceedMaxHittingQuantity())
                    {
                        if (this.bulletRef.max_hit_trigger)
                        {
                            _triggerEffect(new WCGAITarInfoInstance(_targetList[i]), _timeLine);
                        }
                        WCGCommonActionMonoTask.dealAction(_dealEndSfx);
                        return true;
                    }

                }
            }
            finally
            {
                _m_sCaster.BelongTeam.BattleMgr.pushBackActorList(_targetList);
            }

        }
        // Otherwise the bullet ends after 2F + 1000 ms, which is 3000 ms with F 1000, or once it
        // is past F and within the disable range of the caster.
        if (_timeLine - _m_lBeginTime > _m_lForthTime * 2 + 1000 || //总持续时间
            _timeLine - _m_lBeginTime > _m_lForthTime && WCGVector.SqrDistance(_m_vCurPos, _m_sCaster.CenterPos).v <= _m_lDisableSqrRange)  //子弹飞回来了
        {
            _triggerEffect(_m_sTarget, _timeLine);
            WCGCommonActionMonoTask.dealAction(_dealEndSfx);
            return true;
        }
        return false;
    }

    /// <summary>
    /// A max_target_quantity of 0 or less means no cap; with 3, the cap is reached at the third
    /// hit.
    /// </summary>
    protected bool _isExceedMaxHittingQuantity()
    {
        return this._m_sBulletRef.max_target_quantity > 0 &&
            !(this._m_iHittingCount < this._m_sBulletRef.max_target_quantity);
    }

    /// <summary>
    /// Uses view positions: the target's view point plus the hit offset while outward, then the
    /// caster's view position after F. The trapezoid distance is divided by 100. A zero speed,
    /// which covers the 100 ms rest, returns without updating the frame clock, so the next moving
    /// frame measures time from the last frame that moved.
    /// </summary>
    public override void TickFrame(double _frameTime)
    {
        //子弹停止了就不用刷新了
        if (this._m_gBulletRootObj == null)
        {
            return;
        }
        long _lFrameTime = (long)_frameTime;
        // A previous frame time of 0 or less is seeded with the current one, so the first step
        // covers no time.
        if (_m_preFrameTime <= 0)
        {
            _m_preFrameTime = _lFrameTime;
        }
        int _lastSpeed = getSpeedByTime(_m_preFrameTime);
        int _curSpeed = getSpeedByTime(_lFrameTime);
        if (_curSpeed == 0) return;

        double _lMoveDis = ((_curSpeed + _lastSpeed) * (_lFrameTime - _m_preFrameTime) / 1000.0 / 2);
        var _isFinish = (_frameTime - _m_lBeginTime > _m_lForthTime ? true : false);
        Vector3 _targetPos;

        Vector3 _lStartPos = this._m_gBulletRootObj.transform.position;
        if (!_isFinish)
        {
            _targetPos = this._m_sTarget.tarViewPos + calcCurrentHitOffset();
        }
        else
        {
            _targetPos = this._m_sCaster.ViewPos;
        }
        _lStartPos = ((_targetPos - _lStartPos).normalized * (float)(_lMoveDis / 100f)) + _lStartPos;
        setBulletPos(_lStartPos, _targetPos);
        
        _m_preFrameTime = _lFrameTime;
    }

    protected override byte[] toByteBuff()
    {
        // 28 bytes: four ints for the previous and current x and z, the hit count, then the 8-byte
        // tick time. The curve values are not written; fromByteBuff recomputes them.
        ALProtocolBuf _buf = ALProtocolBuf.allocate(28);

        _buf.putInt(_m_vPrePos.x.v);
        _buf.putInt(_m_vPrePos.z.v);
        _buf.putInt(_m_vCurPos.x.v);
        _buf.putInt(_m_vCurPos.z.v);
        _buf.putInt(_m_iHittingCount);

        _buf.putLong(_m_preTickTime);

        return _buf.getBuf();
    }

    protected override void fromByteBuff(byte[] _buff)
    {
        ALProtocolBuf _buf = new ALProtocolBuf(_buff);
        _m_vPrePos = new WCGVector(WCGFloatValue.makeFromValue(_buf.getInt()), WCGFloatValue.makeFromValue(_buf.getInt()));
        _m_vCurPos = new WCGVector(WCGFloatValue.makeFromValue(_buf.getInt()), WCGFloatValue.makeFromValue(_buf.getInt()));
        _m_iHittingCount = _buf.getInt();
        _m_preTickTime = _buf.getLong();

        _m_lSenderRadius = _m_lActorSender == null ? 0 : _m_lActorSender.radius;
        initCal();
    }

    /// <summary>
    /// The target becomes the point bullet_length along the direction toward the given target, so
    /// the real target distance does not matter. If the two points coincide, the sender's forward
    /// direction is used, or the caster's when there is no sender.
    /// </summary>
    public static WCGBackForthBullet CreateBackForthBullet(WCGBulletRefObj bulletRef, WCGActorLogic _caster, _AWCGAIBasicTarInfo _target, DLMapPos _bulletCreatePos, WCGActorLogic _sender, long _timeline)
    {

        WCGBackForthBullet _ret = new WCGBackForthBullet();
        _ret._m_sCaster = _caster;

        var _tmpVec = _target.tarPos - _bulletCreatePos;
        if (_tmpVec.x == 0 && _tmpVec.z == 0)
        {
            _tmpVec = _sender == null ? _caster.Forward : _sender.Forward;
        }
        _ret._m_sTarget = new WCGAITarInfoPos(_tmpVec.normalized.mul(WCGFloatValue.makeFromValue(bulletRef.bullet_length)).add(_bulletCreatePos));
        _ret._m_sBulletRef = bulletRef;
        _ret._m_vBeginPos.set(_bulletCreatePos);
        _ret._m_vPrePos.setValue(_bulletCreatePos);
        _ret._m_vCurPos.setValue(_bulletCreatePos);
        _ret._m_lActorSender = _sender;
        _ret._m_lSenderRadius = _sender == null ? 0 : _sender.radius;
        _ret._m_lBeginTime = _timeline;
        _ret._m_iHittingCount = 0;
        _ret._m_preTickTime = _timeline;
        _ret._m_preFrameTime = _timeline;
        _ret.initCal();
        return _ret;
    }

    protected override void _beforeCreateBullet()
    {
        if(this._m_lActorSender != null)
        {
            this._m_vViewBeginPos = this._m_lActorSender.ViewPos + this.calcCurrentSendBulletOffset();
        }
        else
        {
            this._m_vViewBeginPos = this._m_vBeginPos.ToVector3(_AWCGGStageBattle.instance.BattleMgr.Map) + this.calcCurrentSendBulletOffset();
        }
        this._m_vViewEndPos = this._m_sTarget.tarViewPos + this.calcCurrentHitOffset();
    }
}
