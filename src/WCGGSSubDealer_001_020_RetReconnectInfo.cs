/*
 * Resends stored outgoing messages after a reconnect. The server's received-message count decides
 * which stored messages go back out, and each one is sent directly, in list order.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using ZALSALIO.p001_NormalOp;

/// <summary>
/// 断线重连信息
/// </summary>
public class WCGGSSubDealer_001_020_RetReconnectInfo : WCGSubDealer<ZALSALIO_001_020_RetReconnectInfo>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_001_020_RetReconnectInfo _msg)
    {
        // 重登 - 重发之前这段时间所有消息
        List<_IALProtocolStructure> _needSendBackMsg = WCGGSMsgDealer.instance.getNeedSendBackMsg(_msg.getReceivedMesCount());
        // A null list means there is nothing to resend.
        if (_needSendBackMsg != null)
        {
            for (int _index = 0; _index < _needSendBackMsg.Count; _index++)
            {
                WCGGSClientListener.directSendMsg(_needSendBackMsg[_index]);
            }
        }
    }
}
