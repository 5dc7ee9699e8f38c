/*
 * Ends a battle on the server's result: it logs the first winning group, or an error when the list
 * is null or empty, and writes each team's statistics back into its battle team unless the battle
 * is a replay. It then tells the battle stage and the settlement scene. With no battle stage it
 * returns after the log, so neither of them is told.
 */
using UnityEngine;

using ALBasicProtocolPack;
using ZALSALIO.p010_BattleOp;
using System.Collections.Generic;
using Common;

public class WCGGSSubDealer_010_017_BattleEnd : WCGSubDealer<ZALSALIO_010_017_BattleEnd>
{
    public WCGGSSubDealer_010_017_BattleEnd() : base() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_017_BattleEnd _msg)
    {
        if (_msg.getWinGroupIds() == null || _msg.getWinGroupIds().Count == 0)
        {
            Debug.LogError("win group id is null");
        }
        else
        {
            Debug.Log("get Battle Res! First Win Group Id: " + _msg.getWinGroupIds()[0]);
        }
        List<ZALSALIO_Stastics_TeamDataItem> sItems = _msg.getTeamStastics();
        if(_AWCGGStageBattle.instance == null)
        {
            return;
        }
        if (!_AWCGGStageBattle.instance.IsReplay)
        {
            //回写战斗统计
            for (int i = 0; i < sItems.Count; i++)
            {
                ZALSALIO_Stastics_TeamDataItem item = sItems[i];

                WCGBattleTeam team = _AWCGGStageBattle.instance.BattleMgr.GetTeam(item.getGroupId());
                // Statistics for a group with no team in the battle manager are skipped.
                if (team != null)
                {
                    team.setDataWithTeamDataInfo(item);
                }

            }
        }
        _AWCGGStageBattle.instance.doServerBattleEnd(_msg.getWinGroupIds());
        //返回场景处理
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance.onGetBattleEnd(_msg);
    }
}
