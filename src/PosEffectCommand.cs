/*
 * Applies a list of position effects, given by id, at a target map point for a casting actor,
 * either at once or as a command queued in the battle manager for a later time. dealEffectList
 * picks the path. With no delay, directDealEffectList borrows a pooled command, fills it with
 * setInfo, runs Do and hands it back to the pool. With a delay, the pooled command is filled and
 * queued with AddCommand. Do looks each id up in the reference tables, plays its visual effect,
 * checks its conditions and passes it to the position effect dealer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ALBasicProtocolPack;

/// <summary>
/// 目标点效果命令
/// </summary>
public class PosEffectCommand : _ABasicCommand
{
    WCGActorLogic _m_sActor;
    /// <summary>
    /// Origin point, taken from the caster's CenterPos in setInfo or decoded from a buffer; Do uses
    /// it only to aim 3D visual effects.
    /// </summary>
    DLMapPos _m_vPos;
    List<long> _m_lPosEffectList;//位置效果列表
    
    /// <summary>
    /// Comes from WCGEffectVariableCache in setInfo or from a buffer; reset and discard push it
    /// back to that cache and clear the field, so it is not returned twice.
    /// </summary>
    WCGEffectVariableInfo _m_viVariableInfo;            // 变量列表

    DLMapPos _m_vTargetPos;    //目标位置

    public PosEffectCommand()
        : base(0)
    {
        _m_sActor = null;
        _m_vPos = new DLMapPos();
        _m_lPosEffectList = null;
        _m_vTargetPos = new DLMapPos();
    }

    public override EWCGCommandType CommandType
    {
        get
        {
            return EWCGCommandType.POS_EFFECT;
        }
    }

    public static void dealEffectList(WCGActorLogic _caster, DLMapPos _targetPos, List<long> _posEffectList, long _delayTimeMS, long _timeline)
    {
        dealEffectList(_caster, _targetPos, _posEffectList, null, _delayTimeMS, _timeline);
    }

    public static void dealEffectList(WCGActorLogic _caster, DLMapPos _targetPos, List<long> _posEffectList, WCGEffectVariableInfo _variableInfo,
                                        long _delayTimeMS, long _timeline)
    {
        if (_caster == null || _posEffectList == null || _posEffectList.Count <= 0)
            return;

        if (_delayTimeMS <= 0)
        {
            directDealEffectList(_caster, _targetPos, _posEffectList, _variableInfo, _timeline);
            return;
        }

        PosEffectCommand com = _caster.BelongTeam.BattleMgr.cacheMgr.posEffectComCache.popItem();
        // The command's start time is the current timeline plus the delay: timeline 1000 and delay
        // 250 give 1250, while AddCommand receives the current timeline 1000.
        com.setInfo(_caster, _targetPos, _posEffectList, _variableInfo, _timeline + _delayTimeMS);
        _caster.BelongTeam.BattleMgr.AddCommand(com, _timeline);

    }

    public static void directDealEffectList(WCGActorLogic _caster, DLMapPos _targetPos, List<long> _posEffectList, 
                                            WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        if (_caster == null || _posEffectList == null || _posEffectList.Count <= 0)
            return;
        PosEffectCommand com;
        com = _caster.BelongTeam.BattleMgr.cacheMgr.posEffectComCache.popItem();
        try
        {
            com.setInfo(_caster, _targetPos, _posEffectList, _variableInfo, _timeline);
            com.Do(_caster.BelongTeam.BattleMgr, _timeline);
        }
        finally
        {
            // finally returns the borrowed command to the pool even when Do throws.
            _caster.BelongTeam.BattleMgr.cacheMgr.posEffectComCache.pushBackCacheItem(com);
        }
    }

    public void reset()
    {
        _resetTimeLine(0);
        _m_sActor = null;
        _m_vPos = new DLMapPos();
        _m_lPosEffectList = null;
        _m_vTargetPos = new DLMapPos();

        if (_m_viVariableInfo != null)
        {
            WCGSingleton<WCGEffectVariableCache>.instance.pushBackCacheItem(_m_viVariableInfo);
            _m_viVariableInfo = null;
        }
    }

    public void discard()
    {
        _resetTimeLine(0);
        _m_sActor = null;
        _m_vPos = new DLMapPos();
        _m_lPosEffectList = null;
        _m_vTargetPos = new DLMapPos();

        if (_m_viVariableInfo != null)
        {
            WCGSingleton<WCGEffectVariableCache>.instance.pushBackCacheItem(_m_viVariableInfo);
            _m_viVariableInfo = null;
        }
    }

    public void setInfo(WCGActorLogic _caster, DLMapPos _targetPos, List<long> _posEffectList, 
                        WCGEffectVariableInfo _variableInfo, long _startTimeMS)
    {
        // The start time set here is when a queued command is due; the caller's variable info goes
        // to setInfo on a pooled object, so the command holds its own instance rather than the
        // caller's.
        _resetTimeLine(_startTimeMS);
        _m_sActor = _caster;
        _m_vPos = _caster.CenterPos;
        _m_lPosEffectList = _posEffectList;
        _m_vTargetPos = _targetPos;

        _m_viVariableInfo = WCGSingleton<WCGEffectVariableCache>.instance.popItem();
        _m_viVariableInfo.setInfo(_variableInfo);
    }

    public void setInfo(WCGBattleMgr _mgr, long _startTimeMS, byte[] _buff)
    {
        _resetTimeLine(_startTimeMS);
        ALProtocolBuf buf = new ALProtocolBuf(_buff);
        // The buffer holds, in order: caster sid as a long, origin x and z as ints, a short count
        // followed by that many long effect ids, target x and z as ints, then the variable info.
        // The list here is newly allocated, and the variable info comes from fromBuffer rather
        // than the cache.
        _m_sActor = _mgr.GetActor(buf.getLong());
        _m_vPos.set(buf.getInt(), buf.getInt());
        _m_lPosEffectList = new List<long>();
        int count = buf.getShort();
        for (int i = 0; i < count; ++i)
        {
            _m_lPosEffectList.Add(buf.getLong());
        }
        _m_vTargetPos.set(buf.getInt(), buf.getInt());

        _m_viVariableInfo = WCGEffectVariableInfo.fromBuffer(buf);
    }

    /// <summary>
    /// New adds a reference on the caster and Delete removes it, then returns this command to the
    /// caster's team pool; both need the caster to be set.
    /// </summary>
    public override void New()
    {
        _m_sActor.AddReference();
    }

    public override void Delete()
    {
        _m_sActor.DelReference();
        _m_sActor.BelongTeam.BattleMgr.cacheMgr.posEffectComCache.pushBackCacheItem(this);
    }

    public override void Do(WCGBattleMgr _mgr, long _timeLine)
    {
        if (_m_lPosEffectList == null || _m_lPosEffectList.Count <= 0)
            return;
        WCGPosEffectRefObj refPE = null;
        for (int i = 0; i < _m_lPosEffectList.Count; ++i)
        {
            // An id not found in posEffectMap is logged and skipped; the remaining ids still run.
            refPE = WCGSingleton<WCGRefCoreMgr>.instance.posEffectMap.getRef(_m_lPosEffectList[i]);
            if (refPE == null)
            {
                Debug.LogError("对应的位置效果没有找到id:" + _m_lPosEffectList[i]);
                continue;
            }
            //特效表现
            {
                WCGSfxRefObj ref_sfx = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(refPE.sfx_id);
                if (ref_sfx != null)
                {
                    // A 3D model effect also gets a direction from origin to target: origin (2, 3)
                    // and target (5, 7) give (5-2, 7-3) = (3, 4), converted with ToVector3(0f).
                    if (ref_sfx.sfx_type == EWCGModelType.MODEL_3D)
                    {
                        WCGPlayTimerSfxMonoTask.dealAction(_m_vTargetPos.ToVector3(0f), ref_sfx, (_m_vTargetPos - _m_vPos).ToVector3(0f));
                    }
                    else
                    {
                        WCGPlayTimerSfxMonoTask.dealAction(_m_vTargetPos.ToVector3(0f), ref_sfx);
                    }
                }
            }

            // The visual effect above has already played, so an effect whose conditions fail is
            // still shown but deals nothing.
            if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(refPE.condition_info_list, _m_sActor, null, _timeLine))
                continue;

            // An exception from one effect's dealer is logged with that effect's id, and the loop
            // moves on to the next id.
            try
            {
                WCGSingleton<WCGPosEffectDealerMgr>.instance.DealPosEffect(_m_sActor.BelongTeam.BattleMgr, _m_sActor, _m_vTargetPos, refPE.effect_info_list, refPE.need_statistics, _m_viVariableInfo, _timeLine);
            }
            catch (Exception e)
            {
                Debug.LogError("位置效果配置错误 : " + refPE.id);
                Debug.LogException(e);
            }
        }
    }

    public override String ToString()
    {
        return String.Format("位置效果执行  释放者id:{0},sid{1}, 目标:{2}, 效果列表:{3}",
            _m_sActor.ActorRef.id, _m_sActor.Sid, _m_vTargetPos.ToString(), String.Join(",", _m_lPosEffectList.ConvertAll(x => x.ToString()).ToArray()));
    }

    public override byte[] toByteBuff()
    {
        // Size is 16 for sid plus source x and z, 2 plus 8 per id, 8 for target, then the variable
        // info or a 2-byte empty marker; three ids with no variables give 16+26+8+2=52 bytes.
        ALProtocolBuf aBuff = ALBasicProtocolPack.ALProtocolBuf.allocate(16 + (2 + _m_lPosEffectList.Count * 8) + 8 + ((_m_viVariableInfo == null) ? 2 : _m_viVariableInfo.getSize()));
        aBuff.putLong(_m_sActor.Sid);
        aBuff.putInt(_m_vPos.x);
        aBuff.putInt(_m_vPos.z);

        // The count is written as a short, so the list must hold at most 32767 ids to be read back
        // by the buffer overload of setInfo.
        aBuff.putShort((short)_m_lPosEffectList.Count);
        for (int i = 0; i < _m_lPosEffectList.Count; ++i)
        {
            aBuff.putLong(_m_lPosEffectList[i]);
        }

        aBuff.putInt(_m_vTargetPos.x);
        aBuff.putInt(_m_vTargetPos.z);

        if (_m_viVariableInfo == null)
        {
            aBuff.putShort((short)0);
        }
        else
        {
            _m_viVariableInfo.toBuffer(aBuff);
        }

        return aBuff.getBuf();
    }
}
