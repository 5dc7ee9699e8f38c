/*
 * Wraps one recharge goods config together with its server purchase limit and a reset timer.
 * updateBuyLimitInfo stores the limit counts and an absolute reset deadline, then starts the
 * timer. _update runs on each UPDATE message; once the deadline passes, it clears the counts and
 * asks the recharge shop manager for fresh limits, and the reply passed to onRetLimitedGoods
 * restarts the timer. The class also orders goods by config index and builds a Base64 extend
 * parameter for a goods sid.
 */
using System.Collections.Generic;
using Common;

public class LANRARIARechargeGoodsInfo : IComparer<LANRARIARechargeGoodsInfo> {
    private long _m_lGameGoodsId;
    private WCGPHPGameGoodsInfoConfig _m_gicGoodsInfoCfg;
    private int _m_iBuyTimeLimit;
    private int _m_iAlreadyBuyTime;
    private long _m_iResetRemainSec;
    /// <summary>
    /// True while no deadline is pending. It starts true so that _update does nothing before limit
    /// data arrives.
    /// </summary>
    private bool _m_bIsStopResetRemainTime;
    private long _m_lLeftResetRemainTime;

    public LANRARIARechargeGoodsInfo(WCGPHPGameGoodsInfoConfig _goodsInfoCfg) {
        _m_lGameGoodsId = _goodsInfoCfg.game_goods_id;
        _m_gicGoodsInfoCfg = _goodsInfoCfg;
        _m_bIsStopResetRemainTime = true;
        _m_lLeftResetRemainTime = 0;
        resetBuyTime();

        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
    }

    public long gameGoodsId { get { return _m_lGameGoodsId; } }
    public WCGPHPGameGoodsInfoConfig goodsInfoCfg { get { return _m_gicGoodsInfoCfg; } }
    public int buyTimeLimit { get { return _m_iBuyTimeLimit; } }
    public int alreadyBuyTimes { get { return _m_iAlreadyBuyTime; } }
    public bool isSoldOut {
        get {
            // A zero limit means no cap: a limit of 3 with 3 bought is sold out, while a limit of
            // 0 with 5 bought is not.
            return _m_iBuyTimeLimit != 0 && _m_iAlreadyBuyTime >= _m_iBuyTimeLimit;
        }
    }

    public void updateBuyLimitInfo(ZALSALIO_RechargedLimitGood _rechargeLimitInfo) {
        _m_iBuyTimeLimit = _rechargeLimitInfo.getLimitNum();
        _m_iAlreadyBuyTime = _rechargeLimitInfo.getRechargedNum();
        // Deadline = seconds until reset + whole seconds since startup; for example, 600 at 42.8
        // gives 642.
        _m_iResetRemainSec = _rechargeLimitInfo.getRestRemainSec() + (long)(UnityEngine.Time.realtimeSinceStartup);
        _m_bIsStopResetRemainTime = false;
    }

    public void resetBuyTime() {
        _m_iBuyTimeLimit = 0;
        _m_iAlreadyBuyTime = 0;
        _m_iResetRemainSec = -1;
    }

    #region IComparer
    public int Compare(LANRARIARechargeGoodsInfo x, LANRARIARechargeGoodsInfo y) {
        // Sorts ascending by config index; both arguments must be non-null.
        return x.goodsInfoCfg.index.CompareTo(y.goodsInfoCfg.index);
    }
    #endregion

    public string getExtendParam(long _goodsSId) {
        if (_goodsSId == 0) {
            return string.Empty;
        }

        // _goodsSId 使用Json的方法转换
        // 格式为  { "goods_sid":1000001 }
        string tempString = string.Format("{{\"goods_sid\" : {0}}}", _goodsSId);
        byte[] tempUTF8Array = System.Text.Encoding.UTF8.GetBytes(tempString);
        return System.Convert.ToBase64String(tempUTF8Array);
    }

    private void _update(params object[] _objs) {
        if (_m_bIsStopResetRemainTime) {
            return;
        }

        // Remaining seconds: a deadline of 642 at 643.2 gives -1, which ends the timer.
        _m_lLeftResetRemainTime = _m_iResetRemainSec - (long)UnityEngine.Time.realtimeSinceStartup;

        if (_m_lLeftResetRemainTime <= 0) {
            // 停止计时器
            _m_bIsStopResetRemainTime = true;
            resetBuyTime();

            WCGSingleton<WCGRechargeShopMgr>.instance.reqRechargeShopGoodsLimit();
            return;
        }

    }
}
