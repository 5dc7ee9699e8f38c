/*
 * Reacts to ZALSALIO_020_003_RetTakeSubReward replies. The message reaches
 * WCGGrowUpProgressMgr.RetTaskSubTaskReward only when getErrorCode equals ET_Success; other codes
 * are dropped without feedback.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p020_GrowthOp;

public class WCGGSSubDealer_020_003_RetTakeSubReward : WCGSubDealer < ZALSALIO_020_003_RetTakeSubReward >
{
	public WCGGSSubDealer_020_003_RetTakeSubReward () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_020_003_RetTakeSubReward  _msg)
	{
        if (_msg.getErrorCode() == (int)EWCGErrorType.ET_Success)
        {
            WCGSingleton<WCGGrowUpProgressMgr>.instance.RetTaskSubTaskReward(_msg);
        }             
	}
}
