/*
 * Runs the battle manager's per-frame tick once per frame and re-queues itself with ALMonoTaskMgr.
 * It stops as soon as battleSerialize no longer matches the serial captured at construction.
 */
using System;
using GarvaFen;

public class WCGBattleFrameTickTask : _IALBaseMonoTask
{
    WCGBattleMgr _m_bmBattleMgr;
    int _m_iBattleSerialize;
    public WCGBattleFrameTickTask(WCGBattleMgr _battleMgr, int _battleSerialize)
    {
        _m_bmBattleMgr = _battleMgr;
        _m_iBattleSerialize = _battleSerialize;
    }

    public void deal()
    {
        if (_m_iBattleSerialize != _m_bmBattleMgr.battleSerialize)
        {
            return;
        }
        try
        {
            _m_bmBattleMgr.battleFrameTick();
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogException(e);
        }
        // Checked again after the tick, because the tick itself may start a new battle and change
        // the serial; a stale task then drops out instead of re-queuing.
        if (_m_iBattleSerialize != _m_bmBattleMgr.battleSerialize)
        {
            return;
        }
        ALMonoTaskMgr.instance.addNextFrameTask(this);
    }
}
