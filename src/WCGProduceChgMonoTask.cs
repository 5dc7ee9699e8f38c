/*
 * Defers a card production state change callback. dealAction rejects a null card manager or
 * produce entry, pops a task from the WCGProduceChgTaskCache singleton, stores both and queues it
 * with addTickTask. When it runs, _deal invokes the manager's onProductStateChg with the stored
 * produce, if a handler is set at that moment. discard returns the task to the pool.
 */
using UnityEngine;
using GarvaFen;


/// <summary>
/// Task for produce state chg
/// </summary>
public class WCGProduceChgMonoTask : _AWCGBasicTickMonoTask
{
    private WCGActorCardMgr _m_cmCardMgr;
    private WCGActorCardMgr.CardProduce _m_pProduce;

    public WCGProduceChgMonoTask()
    {
        _m_cmCardMgr = null;
        _m_pProduce = null;
    }

    public static void dealAction(WCGActorCardMgr _cardMgr, WCGActorCardMgr.CardProduce _produce)
    {
        // Rejecting nulls before popping means a task only enters the queue with a manager to call
        // in _deal.
        if (_cardMgr == null || _produce == null)
        {
            return;
        }
        WCGProduceChgMonoTask task = WCGSingleton<WCGProduceChgTaskCache>.instance.popItem();

        if (task == null)
        {
            Debug.LogError("WCGProduceChgMonoTask pop Error!");
            return;
        }

        task.setInfo(_cardMgr, _produce);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(task);
    }

    public void setInfo(WCGActorCardMgr _cardMgr, WCGActorCardMgr.CardProduce _produce)
    {
        _m_cmCardMgr = _cardMgr;
        _m_pProduce = _produce;
    }

    public void reset()
    {
        _m_cmCardMgr = null;
        _m_pProduce = null;
    }

    //  deal
    protected override void _deal()
    {
        // The handler is read when the task runs, not when it is queued. A handler removed in
        // between means the change is silently not reported.
        if (_m_cmCardMgr.onProductStateChg != null)
        {
            _m_cmCardMgr.onProductStateChg(_m_pProduce);
        }
    }

    public override void discard()
    {
        WCGSingleton<WCGProduceChgTaskCache>.instance.pushBackCacheItem(this);
    }
}
