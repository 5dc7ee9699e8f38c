/*
 * Limits battle triggers by place and time: a trigger near an unexpired earlier one renews that
 * one instead of firing again. Expired entries are pruned lazily while doTrigger scans, and
 * onBattleTrigger fires only when a new point is created.
 */
using System;
using System.Collections.Generic;

public class WCGBattleTriggerMgr {
    /// <summary>
    /// Added to the logic time to get the point's expiry time.
    /// </summary>
    public const long VALID_TIME = 10000;   //有效时间，在此时间内，该位置再次出现一个实体，则刷新超时时间
    /// <summary>
    /// Squared distance, so points closer than 10 units count as the same place.
    /// </summary>
    public const float VAILD_SQR_DIS = 10 * 10; //有效距离
    public class TriggerPos {
        private int _m_iX;
        private int _m_iZ;
        private long _m_lDisableLogicTimeMS;

        public TriggerPos(int _x, int _z, long _logicTimeMs) {
            _m_iX = _x;
            _m_iZ = _z;
            _m_lDisableLogicTimeMS = _logicTimeMs + VALID_TIME;
        }

        public int x {
            get { return _m_iX; }
        }

        public int z {
            get { return _m_iZ; }
        }

        public bool isExpire(long _curLogicTimeMs) {
            // Strict comparison, so a point is still valid at exactly its expiry time.
            return _m_lDisableLogicTimeMS < _curLogicTimeMs;
        }

        //重置超时时间
        public void refreshTime(long _curLogicTimeMs) {
            _m_lDisableLogicTimeMS = _curLogicTimeMs + VALID_TIME;
        }

        public bool inRange(int _x, int _z) {
            return DLMapPos.SqrDistance(_x, _z, _m_iX, _m_iZ) < VAILD_SQR_DIS;
        }
    }

    public Action<TriggerPos> onBattleTrigger;

    private List<TriggerPos> triggerPosList = new List<TriggerPos>();


    public WCGBattleTriggerMgr() {
    }

    public void discard() {
        triggerPosList.Clear();

        onBattleTrigger = null;
    }

    public void doTrigger(int _x, int _z, long _logicTimeMs) {
        TriggerPos curTrigger = null;
        int count = 0;
        for (int i = 0; i < triggerPosList.Count; i++) {
            curTrigger = triggerPosList[i];
            // Removes a null or expired entry and steps the index back so the next entry is not
            // skipped.
            if (curTrigger == null || curTrigger.isExpire(_logicTimeMs)) {
                triggerPosList.Remove(curTrigger);
                i--;
            }else if (curTrigger.inRange(_x, _z)) {
                curTrigger.refreshTime(_logicTimeMs);
                count += 1;
                break;
            }
        }

        // For example, a trigger at (0,0) at time 0 lasts until 10000; (5,5) at 5000 has squared
        // distance 50, so it renews it to 15000 without firing, and a call at 16000 removes it and
        // fires anew.
        if (count == 0) {
            curTrigger = new TriggerPos(_x, _z, _logicTimeMs);
            triggerPosList.Add(curTrigger);
            //整个触发点内只会有一次生效
            if (onBattleTrigger != null) {
                onBattleTrigger(curTrigger);
            }
        }
    }
}
