/*
 * Handles C_RECEIVE_SUMMON_REWARD by asking the summon stone manager to open each summon in the
 * effect's ID list, addressing each one by its state's Pos rather than by its ID.
 */
using UnityEngine;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上
using gc_001 = ZALSALIO.p001_BasicOp;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上

public class TutorialEffClientReceiveSummonBookRewardDeal : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.C_RECEIVE_SUMMON_REWARD;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectReceiveSummonBookReward effectInfo = _effectInfo as WCGTutorialEffectReceiveSummonBookReward;
        SummonStoneStateInfo state = null;
        for (int i = 0; i < effectInfo.summonIdList.Count; ++i )
        {
            state = WCGSingleton<SummonStoneMgr>.instance.getSummonStoneStateInfo(effectInfo.summonIdList[i]);
            // Unknown IDs are skipped silently, unlike the single-ID summon effects, which log an
            // error. An empty list sends no request.
            if (null == state)
            {
                continue;
            }
            WCGSingleton<SummonStoneMgr>.instance.ReqOpenSummon(state.Pos);
        }
    }
}
