/*
 * Flies a bullet straight from the caster's center toward its target, sweeping a rectangle along
 * each logic step to apply range effects to the actors it crosses. It keeps the given target, so
 * the path runs to that target's current position. The target gets the active effects unless an
 * actor meeting the end condition, or the hit limit with max_hit_end set, stops the bullet first.
 * CheckEnd drives the logic and TickFrame the view; the sweep points and hit count form the
 * serialized state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ALBasicProtocolPack;

public class WCGLineBullet : WCGBasicBullet
{
    /// <summary>
    /// 命中数量
    /// </summary>
    protected int _m_iHittingCount = 0;

    private WCGVector _m_vPrePos = WCGVector.createZero();
    private WCGVector _m_vCurPos = WCGVector.createZero();

    public WCGLineBullet()
    {
        
    }

    public override bool CheckEnd(long _timeLine)
    {
        // The target position is read again on each call, so a moving target changes both the
        // remaining distance and the direction of the next sweep.
        float fLength = (_m_sBulletRef.speed / 100f) * (_timeLine - _m_lBeginTime) / 1000f;
        float fDistance = DLMapPos.Distance(_m_sTarget.tarPos, _m_vBeginPos);

        _m_vPrePos.setValue(_m_vCurPos);
        // The front sits at (caster radius + length)/distance along start→target; e.g. radius 0.5,
        // length 2 and distance 10 give 25% of the way.
        _m_vCurPos = WCGVector.Percent(_m_vBeginPos, _m_sTarget.tarPos, ((_m_sCaster.radius + fLength) / fDistance));
        if (_m_sBulletRef.range_effect_list.Count > 0 && !_isExceedMaxHittingQuantity())
        {

            WCGVector vParam = _m_vCurPos - _m_vPrePos;
            List<WCGActorLogic> sActorList = _m_sCaster.BelongTeam.BattleMgr.popNewActorList();
            try
            {
                // The pooled list used for all actors goes back at once; sActorList goes back in
                // finally, so the early returns inside the loop don't leak it.
                List<WCGActorLogic> sActorListCache = _m_sCaster.BelongTeam.BattleMgr.popNewActorList();
                _m_sCaster.BelongTeam.BattleMgr.GetActorList(sActorListCache);
                WCGBattleCommon.GetRectActorList(sActorListCache, _m_vPrePos, WCGVector.Normalize(vParam), _m_sBulletRef.width / 100f, WCGVector.Distance(vParam), sActorList);
                _m_sCaster.BelongTeam.BattleMgr.pushBackActorList(sActorListCache);
                sActorListCache = null;

                if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                {
                    StringLog.AddLog(_timeLine, string.Format("子弹效果  释放者 id:{0} sid{1},目标位置:{2} 目标数量:{3}, 子弹id:{4}",
                        _m_sCaster.ActorRef.id, _m_sCaster.Sid, _m_sTarget.tarPos.ToString(), sActorList.Count, _m_sBulletRef.id));
                }

                for (int i = 0; i < sActorList.Count; ++i)
                {
                    // Actors that are filtered out here never count toward max_target_quantity.
                    if (sActorList[i].CannotSelect() || sActorList[i].IsDeath() || !WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_m_sCaster, sActorList[i], _m_sBulletRef.check_tar_enable_condition, true, _timeLine))
                    {
                        continue;
                    }
                    if (!_isExceedMaxHittingQuantity())
                    {
                        EffectCommand.directDealEffectList(_m_sCaster, new WCGAITarAllInfoInstance(sActorList[i]), _m_sBulletRef.range_effect_list, _timeLine);
                    }
                    // An actor meeting end_condition takes the active effects in place of the
                    // target and ends the flight, without being counted.
                    if (WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_m_sCaster, sActorList[i], _m_sBulletRef.end_condition, false, _timeLine))
                    {
                        _triggerEffect(new WCGAITarInfoInstance(sActorList[i]), _timeLine);
                        WCGCommonActionMonoTask.dealAction (_dealEndSfx);
                        return true;
                    }
                    ++_m_iHittingCount;
                    // The count rises only after the end-condition check; when it reaches the
                    // limit with max_hit_end set, max_hit_trigger decides whether this actor also
                    // gets the active effects.
                    if (bulletRef.max_hit_end && _isExceedMaxHittingQuantity())
                    {
                        if (bulletRef.max_hit_trigger)
                        {
                            _triggerEffect(new WCGAITarInfoInstance(sActorList[i]), _timeLine);
                        }
                        WCGCommonActionMonoTask.dealAction(_dealEndSfx);
                        return true;
                    }
                }
                
            }
            finally
            {
                _m_sCaster.BelongTeam.BattleMgr.pushBackActorList(sActorList);
            }
        }

        // e.g. caster radius 0.5 + length 9 + target radius 0.5 ≥ distance 10 ends the bullet on
        // the target.
        if (_m_sCaster.radius + fLength + _m_sTarget.radius >= fDistance)
        {
            _triggerEffect(_m_sTarget, _timeLine);
            WCGCommonActionMonoTask.dealAction (_dealEndSfx);
            return true;
        }
        return false;
    }


    /// <summary>
    /// Zero or less means unlimited; otherwise the limit counts as reached once the count equals
    /// max_target_quantity.
    /// </summary>
    protected bool _isExceedMaxHittingQuantity()
    {
        if (_m_sBulletRef.max_target_quantity <= 0)
        {
            return false;
        }
        else if (_m_iHittingCount < _m_sBulletRef.max_target_quantity)
        {
            return false;
        }
        return true;
    }

    public override void TickFrame(double _frameTime)
    {
        if (_m_gBulletRootObj == null)
        {
            return;
        }
        // The view follows CheckEnd's length formula on frame time, aiming at the hit offset on
        // the target's body; the end test only stops the effects, and the effects are fired by
        // CheckEnd.
        float fLength = (float)((_m_sBulletRef.speed / 100f) * (_frameTime - _m_lBeginTime) / 1000);
        float fDistance = Vector3.Distance(_m_sTarget.tarViewPos, _m_vViewBeginPos);
        Vector3 tarPos = _m_sTarget.tarViewPos + calcCurrentHitOffset();
        Vector3 curPos = Vector3.Lerp(_m_vViewBeginPos, tarPos, (_m_sCaster.radius + fLength) / fDistance);
        
        setBulletPos(curPos, tarPos);
        if (_m_sCaster.radius + fLength + _m_sTarget.radius >= fDistance)
        {
            _dealEndSfx();
        }
    }

    protected override byte[] toByteBuff()
    {
        // Layout: prev x, prev z, cur x, cur z as floats, then the hit count as an int, 20 bytes
        // in all.
        ALProtocolBuf sBuf = ALProtocolBuf.allocate(20);
        sBuf.putFloat(_m_vPrePos.x);
        sBuf.putFloat(_m_vPrePos.z);
        sBuf.putFloat(_m_vCurPos.x);
        sBuf.putFloat(_m_vCurPos.z);
        sBuf.putInt(_m_iHittingCount);
        return sBuf.getBuf();
    }
    protected override void fromByteBuff(byte[] _buff)
    {
        ALProtocolBuf sBuf = new ALProtocolBuf(_buff);
        _m_vPrePos = new WCGVector(sBuf.getFloat(), sBuf.getFloat());
        _m_vCurPos = new WCGVector(sBuf.getFloat(), sBuf.getFloat());
        _m_iHittingCount = sBuf.getInt();
    }

    /// <summary>
    /// The logic starts at the caster's center with both sweep points there and no hits;
    /// dealCreateBulletView builds the view later.
    /// </summary>
    public static WCGLineBullet CreateLineBullet(WCGBulletRefObj bulletRef, WCGActorLogic _caster, _AWCGAIBasicTarInfo _target, long _timeline)
    {
        WCGLineBullet sResult = new WCGLineBullet();
        sResult._m_sCaster = _caster;
        sResult._m_sTarget = _target;
        sResult._m_sBulletRef = bulletRef;
        sResult._m_vBeginPos.set(_caster.CenterPos);

        sResult._m_vPrePos.setValue(_caster.CenterPos);
        sResult._m_vCurPos.setValue(_caster.CenterPos);
        sResult._m_lBeginTime = _timeline;
        sResult._m_iHittingCount = 0;
        return sResult;
    }

    /// <summary>
    /// Only the start point is stored, because TickFrame reads the target's view position again on
    /// each frame.
    /// </summary>
    protected override void _beforeCreateBullet()
    {
        // 设置起点位置
        _m_vViewBeginPos = _m_sCaster.ViewPos + calcCurrentBulletOffset();
    }
}
