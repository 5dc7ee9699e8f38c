/*
 * Defers playing one audio resource at a position under a parent transform. dealAction pops a task
 * from the WCGPlayOneAudioTaskCache singleton, stores the id, the parent and the position, and
 * queues it on the battle manager's tick tasks. When it runs, _deal passes them to the
 * WCGPlayAudioMgr singleton's playOneShotClip. discard returns the task to that pool.
 */
using UnityEngine;

public class WCGPlayOneAudioMonoTask : _AWCGBasicTickMonoTask
{
    private long _m_lResId;
    private Transform _m_tParent;
    private Vector3 _m_vPos;

    public WCGPlayOneAudioMonoTask()
    {
        _m_lResId = 0;
        _m_tParent = null;
        _m_vPos = Vector3.zero;
    }

    public static void dealAction(long _resId, Transform _parent, Vector3 _vec)
    {
        WCGPlayOneAudioMonoTask task = WCGSingleton<WCGPlayOneAudioTaskCache>.instance.popItem();

        // If the pool has no task to give, the sound is logged and skipped.
        if (task == null)
        {
            Debug.LogError("WCGPlayActorAudioMonoTask pop Error!");
            return;
        }

        task.setInfo(_resId, _parent, _vec);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(task);
    }

    public void setInfo(long _resId, Transform _parent, Vector3 _vec)
    {
        _m_lResId = _resId;
        _m_tParent = _parent;
        _m_vPos = _vec;
    }

    public void reset()
    {
        // Clearing the parent drops this idle pooled task's hold on the Transform.
        _m_lResId = 0;
        _m_tParent = null;
        _m_vPos = Vector3.zero;
    }

    //  deal
    protected override void _deal()
    {
        WCGSingleton<WCGPlayAudioMgr>.instance.playOneShotClip(_m_lResId, _m_tParent, _m_vPos);
    }

    public override void discard()
    {
        WCGSingleton<WCGPlayOneAudioTaskCache>.instance.pushBackCacheItem(this);
    }
}
