/*
 * Defers playing an effect at a fixed world position. The id overloads look up the ref in the
 * WCGRefCoreMgr sfx map and forward it. The ref overloads pop a task from the
 * WCGPlayTimerSfxTaskCache singleton, fill it and queue it on the battle manager's tick tasks.
 * When it runs, _deal calls the SfxMgr's PlayTimerSfx and rotates the result only when a direction
 * was given. discard returns the task to the pool.
 */
using UnityEngine;


///
/// task for play timer sfx
/// 
public class WCGPlayTimerSfxMonoTask : _AWCGBasicTickMonoTask
{
    private Vector3 _m_vPos;
    private WCGSfxRefObj _m_lSfxRef;
    private bool _m_bNeedSetDirection;
    private Vector3 _m_vDirection;

    public WCGPlayTimerSfxMonoTask()
    {
        _m_vPos = Vector3.zero;
        _m_lSfxRef = null;
        _m_bNeedSetDirection = false;
        _m_vDirection = Vector3.forward;
    }

    /// <summary>
    /// An id the sfx map cannot resolve yields a null ref, which the next overload drops with no
    /// log message.
    /// </summary>
    public static void dealAction(Vector3 _pos, long _sfxId)
    {
        WCGSfxRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(_sfxId);

        dealAction(_pos, refObj);
    }

    public static void dealAction(Vector3 _pos, long _sfxId, Vector3 _direction)
    {
        WCGSfxRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(_sfxId);

        dealAction(_pos, refObj, _direction);
    }

    /// <summary>
    /// A null ref returns before any task is popped. If the pool gives nothing back, the call is
    /// logged and dropped.
    /// </summary>
    public static void dealAction(Vector3 _pos, WCGSfxRefObj _sfxRef)
    {
        if (_sfxRef == null)
        {
            return;
        }
        WCGPlayTimerSfxMonoTask task = WCGSingleton<WCGPlayTimerSfxTaskCache>.instance.popItem();

        if (task == null)
        {
            Debug.LogError("WCGPlayTimerSfxMonoTask pop Error!");
            return;
        }

        task.setInfo(_pos, _sfxRef);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(task);
    }

    /// <summary>
    /// This overload has the same checks as the overload without a direction. It is the path that
    /// turns on the direction flag.
    /// </summary>
    public static void dealAction(Vector3 _pos, WCGSfxRefObj _sfxRef, Vector3 _direction)
    {
        if (_sfxRef == null)
        {
            return;
        }
        WCGPlayTimerSfxMonoTask task = WCGSingleton<WCGPlayTimerSfxTaskCache>.instance.popItem();

        if (task == null)
        {
            Debug.LogError("WCGPlayTimerSfxMonoTask pop Error!");
            return;
        }

        task.setInfo(_pos, _sfxRef, _direction);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(task);
    }

    /// <summary>
    /// Only the position and the ref are written. The direction flag and vector keep the values
    /// that reset or earlier calls left.
    /// </summary>
    public void setInfo(Vector3 _pos, WCGSfxRefObj _sfxRef)
    {
        _m_vPos = _pos;
        _m_lSfxRef = _sfxRef;
    }

    public void setInfo(Vector3 _pos, WCGSfxRefObj _sfxRef, Vector3 _direction)
    {
        _m_vPos = _pos;
        _m_lSfxRef = _sfxRef;
        _m_bNeedSetDirection = true;
        _m_vDirection = _direction;
    }

    public void reset()
    {
        _m_vPos = Vector3.zero;
        _m_lSfxRef = null;
        _m_bNeedSetDirection = false;
        _m_vDirection = Vector3.forward;
    }

    //  deal
    protected override void _deal()
    {
        // A null result means nothing was spawned, so the rotation step is skipped.
        WCGPlaySfxMgr.WCGPlayerSfxObj playerSfx = _AWCGGStageBattle.instance.BattleMgr.SfxMgr.PlayTimerSfx(_m_vPos, _m_lSfxRef);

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
        WCGSingleton<WCGPlayTimerSfxTaskCache>.instance.pushBackCacheItem(this);
    }
}
