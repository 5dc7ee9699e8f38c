/*
 * Passes the server's received-message count to WCGGSMsgDealer.checkSendedMsg, the counterpart of
 * the resend path in the reconnect handler.
 */
using ALBasicProtocolPack;
using ZALSALIO.p001_NormalOp;

/// <summary>
/// 消息已读
/// </summary>
public class WCGGSSubDealer_001_021_ReceivedMsg : WCGSubDealer<ZALSALIO_001_021_ReceivedMsg>
{
	// 如果消息重发、就会收到这个消息、需要告知本地、消息需要清掉
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_001_021_ReceivedMsg _msg)
    {
        WCGGSMsgDealer.instance.checkSendedMsg(_msg.getReceivedMesCount());
    }
}
