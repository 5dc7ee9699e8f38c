/*
 * Defers playing a list of audio resources at a position under a parent transform. dealAction pops
 * a task from the WCGPlayAudioTaskCache singleton, stores the list, the parent and the position,
 * and queues it with addTickTask. When it runs, _deal hands these to the WCGPlayAudioMgr
 * singleton's playShotClipWithList. discard returns the task to the pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGPlayAudioMonoTask : _AWCGBasicTickMonoTask
{
    private List<long> _m_lResIdList;
    private Transform _m_tParent;
    private Vector3 _m_vPos;

    public WCGPlayAudioMonoTask()
    {
        _m_lResIdList = null;
        _m_tParent = null;
        _m_vPos = Vector3.zero;
    }

    public static void dealAction(List<long> _resIdList, Transform _parent, Vector3 _vec)
    {
        WCGPlayAudioMonoTask task = WCGSingleton<WCGPlayAudioTaskCache>.instance.popItem();

        if (task == null)
        {
            Debug.LogError("WCGPlayAudioMonoTask pop Error!");
            return;
        }

        task.setInfo(_resIdList, _parent, _vec);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(task);
    }

    public void setInfo(List<long> _resIdList, Transform _parent, Vector3 _vec)
    {
        // Only the reference is kept, not a copy, so changes the caller makes to the list before
        // the task runs are what gets played.
        _m_lResIdList = _resIdList;
        _m_tParent = _parent;
        _m_vPos = _vec;
    }

    public void reset()
    {
        _m_lResIdList = null;
        _m_tParent = null;
        _m_vPos = Vector3.zero;
    }

    //  deal
    protected override void _deal()
    {
        WCGSingleton<WCGPlayAudioMgr>.instance.playShotClipWithList(_m_lResIdList, _m_tParent, _m_vPos);
    }

    public override void discard()
    {
        WCGSingleton<WCGPlayAudioTaskCache>.instance.pushBackCacheItem(this);
    }
}
