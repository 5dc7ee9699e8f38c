/*
 * Checks the lineup save reply only for failure and writes a debug log line; a successful reply
 * changes no state.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 设置麦克风 扬声器状态的返回
/// </summary>
public class WCGGSSubDealer_003_020_RetSaveLineup : WCGSubDealer<ZALSALIO_003_020_RetSaveLineup>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_020_RetSaveLineup _msg)
    {
        //WCG 语音的代码
        if (_msg.getErrCode() != (int)EWCGErrorType.SUCCESS)
        {
            Debug.Log("---003_020_ReqSaveLineup---设置麦克风和扬声器状态失败 游戏服务端回调");
            return;
        }
    }
}
