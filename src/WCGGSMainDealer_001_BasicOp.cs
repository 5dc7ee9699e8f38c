/*
 * Builds the dispatcher for the basic-operation main protocol order. It passes the main order
 * number and the enum's maximum sub-order value to the base class. It then registers one
 * sub-dealer object for each handled sub-order. Registration is not in numeric order; for example,
 * 011 comes before 010.
 */
using ALBasicProtocolPack;

public class WCGGSMainDealer_001_BasicOp : ALBasicProtocolMainOrderDealer
{
    public WCGGSMainDealer_001_BasicOp() :
        base((int)_EWCGGSGameServerMainProtocolOrder.BasicOp, (int)_EWCGGSGameServerBasicSubProtocolOrder.MaxGameServerBasicOrderCnt)
    {
        regDealer(new WCGGSSubDealer_001_001_ReqBasicInfo());
        regDealer(new WCGGSSubDealer_001_002_HeartPack());
        regDealer(new WCGGSSubDealer_001_003_ReRetReloginKey());
        regDealer(new WCGGSSubDealer_001_011_Ret2v2OpenState());
        regDealer(new WCGGSSubDealer_001_010_RetSystemNotice());
        regDealer(new WCGGSSubDealer_001_005_RetUserState());
        regDealer(new WCGGSSubDealer_001_006_ReqLookUpOtherPlayerInfo());
    }
}
