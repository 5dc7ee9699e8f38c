/*
 * Reacts to ZALSALIO_020_002_RetTakeReward replies. The message reaches
 * WCGGrowUpProgressMgr.RetTakeReward only when getErrorCode equals ET_Success; other codes are
 * dropped without feedback.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p020_GrowthOp;

public class WCGGSSubDealer_020_002_RetTakeReward : WCGSubDealer < ZALSALIO_020_002_RetTakeReward >
{
	public WCGGSSubDealer_020_002_RetTakeReward () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_020_002_RetTakeReward  _msg)
	{
        if (_msg.getErrorCode() == (int)EWCGErrorType.ET_Success)
        {
            WCGSingleton<WCGGrowUpProgressMgr>.instance.RetTakeReward(_msg);
        }                   
	}
}
