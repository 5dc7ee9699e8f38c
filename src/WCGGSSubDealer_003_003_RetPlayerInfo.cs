using UnityEngine;

using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;
/// <summary>
/// Stores the player info and currencies before asking for the battle state, so that request sees
/// up-to-date player data.
/// </summary>
public class WCGGSSubDealer_003_003_RetPlayerInfo : WCGSubDealer<ZALSALIO_003_003_RetPlayerInfo>
{
    public WCGGSSubDealer_003_003_RetPlayerInfo() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_003_RetPlayerInfo _msg)
    {
        Debug.Log("登录 获取玩家信息成功 成功！");
        WCGSingleton<WCGPlayerMgr>.instance.playerInfo.setData(_msg);
        WCGSingleton<WCGPlayerResourceMgr>.instance.setData(_msg.getCurrencys());
        // The activities are built from their config once the player (his create time) is known.
        WCGSingleton<WCGActivityMgr>.instance.init();
        // So are the function unlocks, anew for each login, from the player's level.
        WCGSingleton<WCGUnlockFuncMgr>.instance.clear();
        WCGSingleton<WCGUnlockFuncMgr>.instance.init();
        WCGSingleton<WCGUnlockFuncMgr>.instance.updateUnlockState();

        WCGGStageMain.instance.RequestBattleState();
    }
}
