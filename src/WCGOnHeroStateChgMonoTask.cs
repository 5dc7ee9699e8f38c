/*
 * Defers a hero state change notification. dealAction pops a task from the
 * WCGHeroStateChgTaskCache singleton, records the hero manager, the previous state and the hero
 * info, and queues it with the battle manager's addTickTask. _deal later forwards the stored state
 * and info to that manager's onHeroStateChg. discard returns the task to the pool, whose hooks
 * call reset.
 */
using UnityEngine;
using GarvaFen;


/// <summary>
/// Task for hero state chg
/// </summary>
public class WCGOnHeroStateChgMonoTask : _AWCGBasicTickMonoTask
{
    private WCGActorHeroMgr _m_hmHeroMgr;
    private EWCGHeroState _m_eLstState;
    private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo;

    public WCGOnHeroStateChgMonoTask()
    {
        _m_hmHeroMgr = null;
        _m_eLstState = EWCGHeroState.NONE;
        _m_hiHeroInfo = null;
    }

    public static void dealAction(WCGActorHeroMgr _heroMgr, EWCGHeroState _lstState, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo)
    {
        WCGOnHeroStateChgMonoTask task = WCGSingleton<WCGHeroStateChgTaskCache>.instance.popItem();

        // When the pool gives nothing back, the change is logged and never delivered.
        if (task == null)
        {
            Debug.LogError("WCGOnHeroStateChgMonoTask pop Error!");
            return;
        }

        task.setInfo(_heroMgr, _lstState, _heroInfo);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(task);
    }

    public void setInfo(WCGActorHeroMgr _heroMgr, EWCGHeroState _lstState, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo)
    {
        _m_hmHeroMgr = _heroMgr;
        _m_eLstState = _lstState;
        _m_hiHeroInfo = _heroInfo;
    }

    /// <summary>
    /// Nulling the references stops an idle pooled task from keeping the manager and hero info
    /// reachable, and NONE marks that no state is stored.
    /// </summary>
    public void reset()
    {
        _m_hmHeroMgr = null;
        _m_eLstState = EWCGHeroState.NONE;
        _m_hiHeroInfo = null;
    }

    //  deal
    protected override void _deal()
    {
        _m_hmHeroMgr.onHeroStateChg(_m_eLstState, _m_hiHeroInfo);
    }

    public override void discard()
    {
        WCGSingleton<WCGHeroStateChgTaskCache>.instance.pushBackCacheItem(this);
    }
}
