/*
 * Shows an in-battle quick message from a player. The message id is cast to int and resolved to
 * its static quick-message record through the ref core manager. When a record is found, the stage
 * battle shows a notice for that group and uid.
 */
using ALBasicProtocolPack;
using UnityEngine;

public class WCGGSSubDealer_010_039_OnBattleQuickMessage : WCGSubDealer<ZALSALIO.p010_BattleOp.ZALSALIO_010_039_OnBattleQuickMessage>
{
    public WCGGSSubDealer_010_039_OnBattleQuickMessage()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p010_BattleOp.ZALSALIO_010_039_OnBattleQuickMessage _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGQuickMessageRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.quickMessageMap.getRef((int)_msg.getMessageId());
        // An id with no record logs an error and shows nothing.
        if (refObj == null)
        {
            UnityEngine.Debug.LogError("找不到对应的快捷消息静态数据,messageId:  " + _msg.getMessageId());
            return;
        }
        _AWCGGStageBattle.instance.showQuickMessageNotice(_msg.getGroupId(), _msg.getUid(), refObj);
    }
}
