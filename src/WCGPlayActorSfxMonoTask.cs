/*
 * Defers playing an effect attached to actors. The static dealAction overloads resolve an effect
 * id through the WCGRefCoreMgr sfx map where needed, then all funnel into one of two core
 * overloads. Those pop a task from the WCGPlayActorSfxTaskCache singleton, fill it and queue it on
 * the battle manager's tick tasks. When it runs, _deal asks the battle manager's SfxMgr to play
 * the effect and rotates the result when a direction was supplied. discard returns the task to the
 * pool.
 */
using UnityEngine;
using System.Collections.Generic;


///
/// task for play actor sfx
/// 
public class WCGPlayActorSfxMonoTask : _AWCGBasicTickMonoTask
{
    private WCGActorLogic _m_vSrc;
    private WCGActorLogic _m_vTarget;
    private WCGSfxRefObj _m_lSfxRef;
    /// <summary>
    /// This is true only when one of the direction overloads filled the task, and _deal checks it
    /// before applying _m_vDirection.
    /// </summary>
    private bool _m_bNeedSetDirection;
    private Vector3 _m_vDirection;

    public WCGPlayActorSfxMonoTask()
    {
        _m_vSrc = null;
        _m_vTarget = null;
        _m_lSfxRef = null;
        _m_bNeedSetDirection = false;
        _m_vDirection = Vector3.forward;
    }

    /// <summary>
    /// No source actor is passed. An id that the sfx map cannot resolve gives a null ref, which the
    /// core overload drops silently without logging.
    /// </summary>
    public static void dealAction(WCGActorLogic _target, long _sfxId)
    {
        WCGSfxRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(_sfxId);

        dealAction(null, _target, refObj);
    }

    /// <summary>
    /// A null list is ignored. Each id becomes its own pooled task, so a list of three ids queues
    /// three tasks, one after another in list order.
    /// </summary>
    public static void dealAction(WCGActorLogic _target, List<long> _sfxIdList)
    {
        if (_sfxIdList == null)
        {
            return;
        }

        for (int i = 0; i < _sfxIdList.Count; i++)
        {
            dealAction(_target, _sfxIdList[i]);
        }
    }

    /// <summary>
    /// Unlike the id overload that takes only a target, this one logs the missing id before
    /// returning.
    /// </summary>
    public static void dealAction(WCGActorLogic _src, WCGActorLogic _target, long _sfxId)
    {
        WCGSfxRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(_sfxId);

        if (refObj == null)
        {
            Debug.LogError("Can not find sfx: " + _sfxId);
            return;
        }

        dealAction(_src, _target, refObj);
    }

    public static void dealAction(WCGActorLogic _target, WCGSfxRefObj _sfxRef)
    {
        dealAction(null, _target, _sfxRef);
    }

    public static void dealAction(WCGActorLogic _target, WCGSfxRefObj _sfxRef, Vector3 _direction)
    {
        dealAction(null, _target, _sfxRef, _direction);
    }

    /// <summary>
    /// This is a core overload: every overload without a direction reaches this one. A null ref
    /// returns before touching the pool, so no task is taken for nothing.
    /// </summary>
    public static void dealAction(WCGActorLogic _src, WCGActorLogic _target, WCGSfxRefObj _sfxRef)
    {
        if (_sfxRef == null)
        {
            return;
        }
        WCGPlayActorSfxMonoTask task = WCGSingleton<WCGPlayActorSfxTaskCache>.instance.popItem();

        if (task == null)
        {
            Debug.LogError("WCGPlayTimerSfxMonoTask pop Error!");
            return;
        }

        task.setInfo(_src, _target, _sfxRef);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(task);
    }

    /// <summary>
    /// This is the direction variant of the core overload. It has the same null-ref and empty-pool
    /// handling and differs only in calling the four-argument setInfo.
    /// </summary>
    public static void dealAction(WCGActorLogic _src, WCGActorLogic _target, WCGSfxRefObj _sfxRef, Vector3 _direction)
    {
        if (_sfxRef == null)
        {
            return;
        }
        WCGPlayActorSfxMonoTask task = WCGSingleton<WCGPlayActorSfxTaskCache>.instance.popItem();

        if (task == null)
        {
            Debug.LogError("WCGPlayTimerSfxMonoTask pop Error!");
            return;
        }

        task.setInfo(_src, _target, _sfxRef, _direction);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(task);
    }

    /// <summary>
    /// This overload resets the direction flag and vector explicitly, so a reused task cannot carry
    /// a rotation over from its previous use.
    /// </summary>
    public void setInfo(WCGActorLogic _src, WCGActorLogic _target, WCGSfxRefObj _sfxRef)
    {
        _m_vSrc = _src;
        _m_vTarget = _target;
        _m_lSfxRef = _sfxRef;
        _m_bNeedSetDirection = false;
        _m_vDirection = Vector3.forward;
    }

    public void setInfo(WCGActorLogic _src, WCGActorLogic _target, WCGSfxRefObj _sfxRef, Vector3 _direction)
    {
        _m_vSrc = _src;
        _m_vTarget = _target;
        _m_lSfxRef = _sfxRef;
        _m_bNeedSetDirection = true;
        _m_vDirection = _direction;
    }

    public void reset()
    {
        _m_vSrc = null;
        _m_vTarget = null;
        _m_lSfxRef = null;
        _m_bNeedSetDirection = false;
        _m_vDirection = Vector3.forward;
    }

    //  deal
    protected override void _deal()
    {
        // PlaySfx may return null; in that case there is no object to rotate, and the task ends
        // quietly.
        WCGPlaySfxMgr.WCGPlayerSfxObj playerSfx = _AWCGGStageBattle.instance.BattleMgr.SfxMgr.PlaySfx(_m_vSrc, _m_vTarget, _m_lSfxRef);

        if (playerSfx == null)
        {
            return;
        }

        if (_m_bNeedSetDirection)
        {
            playerSfx.setRotation(_m_vDirection);
        }
    }

    public override void discard()
    {
        WCGSingleton<WCGPlayActorSfxTaskCache>.instance.pushBackCacheItem(this);
    }
}
