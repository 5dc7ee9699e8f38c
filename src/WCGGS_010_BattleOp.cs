/*
此文件为自动创建文件,有自动创建的部分顺序
dealer,order dealer,stage order dealer,protocol
主顺序(类似文件包的大顺序)
子顺序(类似protocol的id)
*/

using UnityEngine;

using LitJson;

using ZALSALIO.p010_BattleOp;

using ALBasicProtocolPack;



/// <summary>
/// 战斗操作处理块
/// </summary>
public class WCGGSMainDealer_010_BattleOp : ALBasicProtocolMainOrderDealer
{
    /// <summary>
    /// Builds the live-battle dispatcher with one new handler per sub id; 10 matches the 010 group
    /// in the names, and 50 equals the highest sub id registered here.
    /// </summary>
    public WCGGSMainDealer_010_BattleOp()
        : base(10, 50)
    {
        // Registration order follows the sub ids. Gaps such as 009, 024 and 027 have no
        // handler here.
        this.regDealer(new WCGGSSubDealer_010_001_BattleInitInfo());
        this.regDealer(new WCGGSSubDealer_010_002_CurBattleInfo());
        this.regDealer(new WCGGSSubDealer_010_003_BattleStart());
        this.regDealer(new WCGGSSubDealer_010_004_OperationSerialize());
        this.regDealer(new WCGGSSubDealer_010_005_ResetBattleStartTimeLeftMS());
        // This group-010 heartbeat handler is a separate class from the group-001 heartbeat
        // handler.
        this.regDealer(new WCGGSSubDealer_010_006_HeartPack());
        this.regDealer(new WCGGSSubDealer_010_007_BattleTickFrame());
        this.regDealer(new WCGGSSubDealer_010_010_PutActor());
        this.regDealer(new WCGGSSubDealer_010_011_PutPreBuilding());
        this.regDealer(new WCGGSSubDealer_010_012_PutHero());
        this.regDealer(new WCGGSSubDealer_010_013_DoActorOperation());
        this.regDealer(new WCGGSSubDealer_010_014_CancelActorOperation());
        this.regDealer(new WCGGSSubDealer_010_015_AddProduce());
        this.regDealer(new WCGGSSubDealer_010_016_ReduceProduce());
        this.regDealer(new WCGGSSubDealer_010_017_BattleEnd());
        this.regDealer(new WCGGSSubDealer_010_018_PutBuilding());
        this.regDealer(new WCGGSSubDealer_010_019_PutHeroBuilding());
        this.regDealer(new WCGGSSubDealer_010_020_UnlockHero());
        this.regDealer(new WCGGSSubDealer_010_021_ReliveHero());
        this.regDealer(new WCGGSSubDealer_010_022_CancelUnlockHero());
        this.regDealer(new WCGGSSubDealer_010_023_CancelReliveHero());
        this.regDealer(new WCGGSSubDealer_010_025_UseTeamSkillToActor());
        this.regDealer(new WCGGSSubDealer_010_026_UseTeamSkillToPos());
        this.regDealer(new WCGGSSubDealer_010_028_ExchangeCard());
        this.regDealer(new WCGGSSubDealer_010_029_MapRemark());
        this.regDealer(new WCGGSSubDealer_010_030_UseHeroSkillToPos());
        this.regDealer(new WCGGSSubDealer_010_031_RetSurrender());
        this.regDealer(new WCGGSSubDealer_010_032_RetSetSurrenderAccept());
        this.regDealer(new WCGGSSubDealer_010_033_DoShareActorOperation());
        this.regDealer(new WCGGSSubDealer_010_034_CancelShareActorOperation());
        this.regDealer(new WCGGSSubDealer_010_035_SendBattleFace());
        this.regDealer(new WCGGSSubDealer_010_036_OnBattleResult());
        // The 008 die-check handler is registered after 036, not between 007 and 010.
        this.regDealer(new WCGGSSubDealer_010_008_BattleTickDieCheck());
        // Sub ids 037 and 040 to 049 have no handler in this list either.
        this.regDealer(new WCGGSSubDealer_010_038_OnRetSyncView());
        this.regDealer(new WCGGSSubDealer_010_039_OnBattleQuickMessage());
        this.regDealer(new WCGGSSubDealer_010_050_CheckActor());
    }
}

/// <summary>
/// 回放战斗操作处理块
/// </summary>
public class WCGGSMainDealer_010_ReplayBattleOp : ALBasicProtocolMainOrderDealer
{
    /// <summary>
    /// The replay dispatcher takes the same base arguments, 10 and 50, but registers 25 handlers
    /// against the live dispatcher's 36.
    /// </summary>
    public WCGGSMainDealer_010_ReplayBattleOp()
        : base(10, 50)
    {
        // Sub ids 001 and 003 get replay-specific classes; from 010 on, the live handler classes
        // are reused, each as a new instance.
        this.regDealer(new WCGGSSubDealer_010_001_ReplayBattleInitInfo());
        // Sub ids 002 and 004 to 008, including heartbeat, tick and operation serialising, have no
        // handler here.
        this.regDealer(new WCGGSSubDealer_010_003_ReplayBattleStart());
        this.regDealer(new WCGGSSubDealer_010_010_PutActor());
        this.regDealer(new WCGGSSubDealer_010_011_PutPreBuilding());
        this.regDealer(new WCGGSSubDealer_010_012_PutHero());
        this.regDealer(new WCGGSSubDealer_010_013_DoActorOperation());
        this.regDealer(new WCGGSSubDealer_010_014_CancelActorOperation());
        this.regDealer(new WCGGSSubDealer_010_015_AddProduce());
        this.regDealer(new WCGGSSubDealer_010_016_ReduceProduce());
        this.regDealer(new WCGGSSubDealer_010_017_BattleEnd());
        this.regDealer(new WCGGSSubDealer_010_018_PutBuilding());
        this.regDealer(new WCGGSSubDealer_010_019_PutHeroBuilding());
        this.regDealer(new WCGGSSubDealer_010_020_UnlockHero());
        this.regDealer(new WCGGSSubDealer_010_021_ReliveHero());
        this.regDealer(new WCGGSSubDealer_010_022_CancelUnlockHero());
        this.regDealer(new WCGGSSubDealer_010_023_CancelReliveHero());
        this.regDealer(new WCGGSSubDealer_010_025_UseTeamSkillToActor());
        this.regDealer(new WCGGSSubDealer_010_026_UseTeamSkillToPos());
        this.regDealer(new WCGGSSubDealer_010_028_ExchangeCard());
        this.regDealer(new WCGGSSubDealer_010_029_MapRemark());
        this.regDealer(new WCGGSSubDealer_010_030_UseHeroSkillToPos());
        this.regDealer(new WCGGSSubDealer_010_031_RetSurrender());
        this.regDealer(new WCGGSSubDealer_010_032_RetSetSurrenderAccept());
        this.regDealer(new WCGGSSubDealer_010_033_DoShareActorOperation());
        // The list ends at 034; the live entries 035, 036, 038, 039 and 050 are not registered.
        this.regDealer(new WCGGSSubDealer_010_034_CancelShareActorOperation());
    }
}
