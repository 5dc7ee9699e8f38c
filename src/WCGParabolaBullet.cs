/*
 * Animates a lobbed bullet: its logic is a plain distance check and its view follows an arc.
 * CheckEnd fires the effects once speed × elapsed time plus both radii covers the map distance.
 * TickFrame moves horizontally at the same speed and adds a height term that meets the target's
 * height at the computed flight time. No extra state is serialized.
 */
using UnityEngine;
using ZALSALIO;

public class WCGParabolaBullet : WCGBasicBullet
{
    private float _m_fTotalTime = 0;
    private float _m_fPassTime = 0;
    /// <summary>
    /// Negative, so the arc term below is positive between launch and landing and the path bulges
    /// upward.
    /// </summary>
    private float _m_fGravity = -10f;

    public WCGParabolaBullet()
    {
        
    }

    public override bool CheckEnd(long _timeLine)
    {
        float fLength = (_m_sBulletRef.speed / 100f) * (_timeLine - _m_lBeginTime) / 1000f;
        float fDistance = DLMapPos.Distance(_m_sTarget.tarPos, _m_vBeginPos);

        if (fLength + _m_sCaster.radius + _m_sTarget.radius >= fDistance)
        {
            _triggerEffect(_m_sTarget, _timeLine);
            WCGCommonActionMonoTask.dealAction(_dealEndSfx);
            return true;
        }
        return false;
    }

    public override void TickFrame(double _frameTime)
    {
        if (_m_gBulletRootObj == null)
        {
            return;
        }
        // Seconds since launch.
        _m_fPassTime = (float)((_frameTime - _m_lBeginTime) / 1000d);
        Vector3 tarPos = _m_sTarget.tarViewPos + calcCurrentHitOffset();
        Vector3 dis = tarPos - _m_vViewBeginPos;
        float y = dis.y;
        dis.y = 0;
        float d = dis.magnitude;
        if (d == 0)
        {
            return;
        }
        dis /= d;
        // Flight time is the horizontal gap minus both radii at speed/100 per second; e.g. gap 12,
        // radii 0.5 each and speed 550 give 11/5.5 = 2 s. It is recomputed every frame, so a
        // moving target reshapes the arc.
        _m_fTotalTime = (d - _m_sCaster.radius - _m_sTarget.radius) / (_m_sBulletRef.speed / 100f);
        if (_m_fTotalTime == 0)
        {
            return;
        }
        // Linear rise from the start height to the target height, plus an arc term that is zero at
        // t=0 and at t=T; with g=-10 and T=2 the arc adds -0.5·(-10)·1·1 = 5 units at t=1.
        float curY = y * _m_fPassTime / _m_fTotalTime + 0.5f * _m_fGravity * _m_fPassTime * (_m_fPassTime - _m_fTotalTime);
        Vector3 prePos = _m_gBulletRootObj.transform.position;
        // Horizontal travel starts just past the caster's radius (plus 0.01) and advances at
        // speed/100 per second.
        Vector3 curPos = _m_vViewBeginPos + dis * (_m_sBulletRef.speed / 100f * _m_fPassTime + _m_sCaster.radius + 0.01f);
        curPos.y += curY;

        // Facing comes from the step since the last frame; with no movement LookRotation would get
        // a zero vector, so the rotation is kept.
        if (curPos == prePos)
        {
            setBulletPosAndRotation(curPos);
        }
        else
        {
            setBulletPosAndRotation(curPos, Quaternion.LookRotation(curPos - prePos));
        }
        // Only the visuals end here; CheckEnd fires the effects.
        if (_m_fPassTime >= _m_fTotalTime)
        {
            _dealEndSfx();
        }
    }
    protected override byte[] toByteBuff()
    {
        ALBasicProtocolPack.ALProtocolBuf sBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(0);
        return sBuf.getBuf();
    }
    protected override void fromByteBuff(byte[] _buff)
    {

    }

    public static WCGParabolaBullet CreateParabolaBullet(WCGBulletRefObj bulletRef, WCGActorLogic _caster, _AWCGAIBasicTarInfo _target, long _timeline)
    {
        WCGParabolaBullet sResult = new WCGParabolaBullet();
        sResult._m_sCaster = _caster;
        sResult._m_sTarget = _target;
        sResult._m_sBulletRef = bulletRef;
        sResult._m_vBeginPos.set(_caster.CenterPos);
        sResult._m_lBeginTime = _timeline;
        return sResult;
    }

    protected override void _beforeCreateBullet()
    {
        var varOffset = calcCurrentBulletOffset();
        _m_vViewBeginPos = _m_sCaster.ViewPos + varOffset;
    }
}
