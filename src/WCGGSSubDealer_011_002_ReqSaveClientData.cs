/*
 * Accepts the reply to a client data save and uses nothing from it: a null message or a non-zero
 * error code returns early, and a success has no further work either.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p011_ClientDataOp;
using Common;

/// <summary>
/// 负责处理服务端广播的客户端数据保存回复协议
/// 目前仅仅作为预留协议
/// </summary>
public class WCGGSSubDealer_011_002_ReqSaveClientData : WCGSubDealer<ZALSALIO_011_002_RetQueryClientData>
{
    public WCGGSSubDealer_011_002_ReqSaveClientData()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_011_002_RetQueryClientData _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrorCode() != 0)
        {
            return;
        }
    }
}
