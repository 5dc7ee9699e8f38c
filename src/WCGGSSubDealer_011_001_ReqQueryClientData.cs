/*
 * Applies client data that the server returns: a null message is ignored, and a non-zero error
 * code shows a popup with that code and stops. Otherwise the data is stored in the remark system
 * under the client data type taken from the index, and the out-of-combat tutorial manager is
 * initialised.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p011_ClientDataOp;
using OBLANOR;
using Common;

/// <summary>
/// 负责处理服务端广播的客户端数据协议
/// </summary>
///
public class WCGGSSubDealer_011_001_ReqQueryClientData : WCGSubDealer<ZALSALIO_011_001_RetQueryClientData>
{
    public WCGGSSubDealer_011_001_ReqQueryClientData()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_011_001_RetQueryClientData _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrorCode() != 0)
        {
            WCGPMesMgr.instance.showOneBtnMes("Error：" + _msg.getErrorCode(), "Confirm", null);
            return;
        }

        WCGSingleton<WCGRemarkSysMgr>.instance.initData((EWCGClientDataType)_msg.getIndex(), _msg.getData());
        WCGSingleton<WCGOutCombatTutorialMgr>.instance.init();
    }
}
