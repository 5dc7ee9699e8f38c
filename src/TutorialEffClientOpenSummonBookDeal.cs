/*
 * Handles C_OPEN_SUMMON_BOOK by looking up the summon stone state for the effect's summon ID and
 * queueing a summon stone detail window node for that state.
 */
using UnityEngine;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上
using gc_001 = ZALSALIO.p001_BasicOp;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上

public class TutorialEffClientOpenSummonBookDeal : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.C_OPEN_SUMMON_BOOK;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectOpenSummonBook effectInfo = _effectInfo as WCGTutorialEffectOpenSummonBook;
        SummonStoneStateInfo state = WCGSingleton<SummonStoneMgr>.instance.getSummonStoneStateInfo(effectInfo.summonId);
        // A missing state is logged as an error that includes the summon ID, and nothing is
        // queued.
        if (null == state)
        {
            Debug.LogError("找不到summonId = " + effectInfo.summonId + "的数据");
            return;
        }
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueSummonStoneDetailNode(state));
    }
}
