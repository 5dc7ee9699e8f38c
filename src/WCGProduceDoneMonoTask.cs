/*
 * Defers a card production done callback. dealAction drops the call when the card manager or the
 * produce is null, otherwise pops a task from the WCGProduceDoneTaskCache singleton, stores both
 * and queues it on the battle manager's tick tasks. When it runs, _deal calls the manager's
 * onProductDone with the stored produce if a handler exists then. discard returns the task to the
 * pool.
 */
using UnityEngine;
using GarvaFen;


/// <summary>
/// Task for produce done
/// </summary>
public class WCGProduceDoneMonoTask : _AWCGBasicTickMonoTask
{
    private WCGActorCardMgr _m_cmCardMgr;
    private WCGActorCardMgr.CardProduce _m_pProduce;

    public WCGProduceDoneMonoTask()
    {
        _m_cmCardMgr = null;
        _m_pProduce = null;
    }

    public static void dealAction(WCGActorCardMgr _cardMgr, WCGActorCardMgr.CardProduce _produce)
    {
        // Checking before the pop keeps the pool untouched for calls that would do nothing, and
        // guarantees _deal a manager.
        if (_cardMgr == null || _produce == null)
        {
            return;
        }
        WCGProduceDoneMonoTask task = WCGSingleton<WCGProduceDoneTaskCache>.instance.popItem();

        if (task == null)
        {
            Debug.LogError("WCGProduceDoneMonoTask pop Error!");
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
        // The handler is looked up at run time. A handler that was null then means the completion
        // goes unreported.
        if (_m_cmCardMgr.onProductDone != null)
        {
            _m_cmCardMgr.onProductDone(_m_pProduce);
        }
    }

    public override void discard()
    {
        WCGSingleton<WCGProduceDoneTaskCache>.instance.pushBackCacheItem(this);
    }
}
