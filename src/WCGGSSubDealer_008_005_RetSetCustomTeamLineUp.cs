/*
 * Handles the server's reply to setting a custom team lineup. It casts the message's raw error
 * code to EErrWCGPlayerMatchingErr and passes it to the custom battle protocol manager singleton.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 005 回调 - 设定队伍阵容
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_005_RetSetCustomTeamLineUp : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_005_RetSetCustomTeamLineUp>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_005_RetSetCustomTeamLineUp _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retSetCustomTeamLineUp((EErrWCGPlayerMatchingErr)_msg.getErrorCode());

    }

}
