/*
 * Handlers for four buff messages, each a WCGSubDealer bound to one ZALSALIO.p022_BuffOp type.
 * Each forwards its payload to the shared WCGPlayerBuffMgr singleton: the full list, a removal by
 * id, an update or an addition.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;
using ZALSALIO;
using OBLANOR;

public class WCGGSSubDealer_022_001_RetBuffList : WCGSubDealer<ZALSALIO.p022_BuffOp.ZALSALIO_022_001_RetBuffList>
{
    public WCGGSSubDealer_022_001_RetBuffList()
        : base()
    {

    }

    /// <summary>
    /// _msg must not be null, because getBuffs is called on it directly.
    /// </summary>
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p022_BuffOp.ZALSALIO_022_001_RetBuffList _msg)
    {
        WCGSingleton<WCGPlayerBuffMgr>.instance.retBuffList(_msg.getBuffs());
    }
}

public class WCGGSSubDealer_022_051_OnBuffRemoved : WCGSubDealer<ZALSALIO.p022_BuffOp.ZALSALIO_022_051_OnBuffRemoved>
{
    public WCGGSSubDealer_022_051_OnBuffRemoved()
        : base()
    {

    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p022_BuffOp.ZALSALIO_022_051_OnBuffRemoved _msg)
    {
        // A removal passes only the buff id from getBufId, not a full buff info.
        WCGSingleton<WCGPlayerBuffMgr>.instance.removeBuff(_msg.getBufId());
    }
}

public class WCGGSSubDealer_022_052_OnBuffUpdate : WCGSubDealer<ZALSALIO.p022_BuffOp.ZALSALIO_022_052_OnBuffUpdated>
{
    public WCGGSSubDealer_022_052_OnBuffUpdate()
        : base()
    {

    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p022_BuffOp.ZALSALIO_022_052_OnBuffUpdated _msg)
    {
        // The update passes the full buff info to updataBuff, just as the add in 053 does to
        // addBuff.
        WCGSingleton<WCGPlayerBuffMgr>.instance.updataBuff(_msg.getBuffInfo());
    }
}

public class WCGGSSubDealer_022_053_OnBuffAdd : WCGSubDealer<ZALSALIO.p022_BuffOp.ZALSALIO_022_053_OnBuffAdd>
{
    public WCGGSSubDealer_022_053_OnBuffAdd()
        : base()
    {

    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p022_BuffOp.ZALSALIO_022_053_OnBuffAdd _msg)
    {
        WCGSingleton<WCGPlayerBuffMgr>.instance.addBuff(_msg.getBuffInfo());
    }
}
