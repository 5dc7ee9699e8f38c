/*
 * Defers an audio call that takes a list of resource ids. dealAction pops a task from the
 * WCGPlayOneAudioRandomTaskCache singleton, stores the list, the parent and the position, and
 * queues it with addTickTask. When it runs, _deal passes them to the list overload of the
 * WCGPlayAudioMgr singleton's playOneShotClip. discard returns the task to the pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGPlayOneAudioRandomMonoTask : _AWCGBasicTickMonoTask
{
    private List<long> _m_lResId;
    private Transform _m_tParent;
    private Vector3 _m_vPos;

    public WCGPlayOneAudioRandomMonoTask()
    {
        _m_lResId = null;
        _m_tParent = null;
        _m_vPos = Vector3.zero;
    }

    public static void dealAction(List<long> _resId, Transform _parent, Vector3 _vec)
    {
        WCGPlayOneAudioRandomMonoTask task = WCGSingleton<WCGPlayOneAudioRandomTaskCache>.instance.popItem();

        if (task == null)
        {
            Debug.LogError("WCGPlayActorAudioRandomMonoTask pop Error!");
            return;
        }

        task.setInfo(_resId, _parent, _vec);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(task);
    }

    public void setInfo(List<long> _resId, Transform _parent, Vector3 _vec)
    {
        // The list is held by reference, so the caller must not change it before the task runs
        // unless that change is meant to be heard.
        _m_lResId = _resId;
        _m_tParent = _parent;
        _m_vPos = _vec;
    }

    public void reset()
    {
        _m_lResId = null;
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
        WCGSingleton<WCGPlayOneAudioRandomTaskCache>.instance.pushBackCacheItem(this);
    }
}
