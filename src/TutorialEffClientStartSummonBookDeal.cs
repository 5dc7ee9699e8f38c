/*
 * Handles C_START_SUMMON_BOOK by requesting an unlock change for the summon stone whose state
 * matches the effect's summon ID.
 */
using UnityEngine;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上
using gc_001 = ZALSALIO.p001_BasicOp;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上

public class TutorialEffClientStartSummonBookDeal : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.C_START_SUMMON_BOOK;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectStartSummonBook effectInfo = _effectInfo as WCGTutorialEffectStartSummonBook;
        SummonStoneStateInfo state = WCGSingleton<SummonStoneMgr>.instance.getSummonStoneStateInfo(effectInfo.summonId);
        // A missing state logs the summon ID as an error and sends nothing.
        if (null == state)
        {
            Debug.LogError("找不到summonId = " + effectInfo.summonId + "的数据");
            return;
        }
        // The request is keyed by the state's Pos, not by the summon ID.
        WCGSingleton<SummonStoneMgr>.instance.ReqChgUnlock(state.Pos);
    }
}
