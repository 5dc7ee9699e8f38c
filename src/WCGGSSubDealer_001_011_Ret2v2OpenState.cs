/*
 * Forwards the 2v2 mode's open flag and the time until its next state change to the season
 * manager.
 */
using ALBasicProtocolPack;
using ZALSALIO.p001_NormalOp;

public class WCGGSSubDealer_001_011_Ret2v2OpenState : WCGSubDealer<ZALSALIO_001_011_Ret2v2OpenState>
{
	public WCGGSSubDealer_001_011_Ret2v2OpenState()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_001_011_Ret2v2OpenState _msg)
	{
        WCGSingleton<WCGSeasonMgr>.instance.ret2V2OpenState(_msg.getIsOpen(), _msg.getTime2NextState());
	}
}
