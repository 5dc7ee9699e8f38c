/*
 * Passes the equitable arena list from the query reply to the arena manager's realInitMgrInfo. A
 * null reply returns first, and no error code is checked.
 */
using ZALSALIO.p015_EquitableArenaOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_015_001_RetQueryEquitableArenaInfo : WCGSubDealer<ZALSALIO_015_001_RetQueryEquitableArenaInfo>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_015_001_RetQueryEquitableArenaInfo _msg)
    {
        if (_msg == null) return;

        // 重新初始化公平竞技场信息
        WCGSingleton<WCGEquitableArenaMgr>.instance.realInitMgrInfo(_msg.getEquitableArenaList());
    }
}
