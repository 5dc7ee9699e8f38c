/*
 * Shows the face another player sent: it looks up the race by race id in the ref core race map,
 * logs an error and stops when none is found, and otherwise passes the group, face id and race
 * info to the battle stage. A null message is ignored.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

/// <summary>
/// 显示对方表情
/// </summary>
public class WCGGSSubDealer_010_035_SendBattleFace : WCGSubDealer<ZALSALIO_010_035_SendBattleFace>
{
    public WCGGSSubDealer_010_035_SendBattleFace()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_035_SendBattleFace _msg)
    {
        if (_msg == null)
        {
            return;
        }

        WCGRaceRefObj raceUIInfo = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_msg.getRaceId());
        if (raceUIInfo == null)
        {
            Debug.LogError("找不到对应的种族,raceId:  " + _msg.getRaceId());
            return;
        }

        _AWCGGStageBattle.instance.showRaceFaceInfo(_msg.getGroupId(), _msg.getFaceId(), raceUIInfo);
    }
}
