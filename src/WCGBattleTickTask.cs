/*
 * Drives the battle manager's _t_battleTick in one of two ways: a blocking loop on its own thread
 * (threadFunc) or one tick per frame through ALMonoTaskMgr (deal). Both stop once battleSerialize
 * differs from the serial captured at construction, so a new battle retires the old task. In the
 * thread loop, _waitThreadSingle is awaited before each tick, and the thread then sleeps for the
 * milliseconds the tick returns.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGBattleTickTask : _IALBaseMonoTask
    {
        WCGBattleMgr _m_bmBattleMgr;
        int _m_iBattleSerialize;
        public WCGBattleTickTask(WCGBattleMgr _battleMgr, int _battleSerialize)
        {
            _m_bmBattleMgr = _battleMgr;
            _m_iBattleSerialize = _battleSerialize;
        }

        public void threadFunc()
        {
            // Declared outside the loop, so if _t_battleTick throws, the previous iteration's
            // value is reused. On the first pass that value is 0, which the clamp below raises to
            // 10.
            int tick_time = 0;
            while (true)
            {
                _m_bmBattleMgr._waitThreadSingle();
                if (_m_iBattleSerialize != _m_bmBattleMgr.battleSerialize)
                {
                    return;
                }
                try
                {
                    tick_time = _m_bmBattleMgr._t_battleTick();
                }
                catch (System.Exception e)
                {
                    UnityEngine.Debug.LogException(e);
                }

                // A negative return ends the thread loop for good; nothing restarts it from here.
                if (tick_time < 0)
                {
                    UnityEngine.Debug.LogError("Tick Time Error! - " + tick_time);
                    return;
                }

                if (tick_time > 100)
                {
                    UnityEngine.Debug.LogError("wait Time Error! - " + tick_time);
                }

                // Minimum sleep of 10 ms, so a returned 3 becomes 10. Values above 100 are only
                // logged and are still slept in full.
                if (tick_time < 10)
                {
                    tick_time = 10;
                }
                if (_m_iBattleSerialize != _m_bmBattleMgr.battleSerialize)
                {
                    return;
                }
                System.Threading.Thread.Sleep(tick_time);
            }
        }

        public void deal()
        {
            if (_m_iBattleSerialize != _m_bmBattleMgr.battleSerialize)
            {
                return;
            }
            try
            {
                _m_bmBattleMgr._t_battleTick();
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogException(e);
            }
            if (_m_iBattleSerialize != _m_bmBattleMgr.battleSerialize)
            {
                return;
            }
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }
