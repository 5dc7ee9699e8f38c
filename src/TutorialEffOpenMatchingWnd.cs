/*
 * Handles OPEN_MATCHING by entering the dummy match scene's matching view with the effect's
 * countdown seconds. A dungeon and next-step index are added only when both are usable.
 */
using UnityEngine;


public class TutorialEffOpenMatchingWnd : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.OPEN_MATCHING;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectTutorialOpenMatching effectInfo = _effectInfo as WCGTutorialEffectTutorialOpenMatching;
        // A dungeon ID of 0 selects the plain countdown view with no dungeon.
        if (0 == effectInfo.dungeonId)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDummyMatch>.instance.enterSceneMatchingView(effectInfo.countTimeSec);
        }
        else
        {
            WCGDungeonRefObj refDungeon = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(effectInfo.dungeonId);
            // A non-zero dungeon ID still falls back to the plain view if the dungeon isn't found
            // or if executeNextStepIndex is 0. For example, a found dungeon with index 0 gives the
            // plain view.
            if (null != refDungeon && 0 != effectInfo.executeNextStepIndex)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDummyMatch>.instance.enterSceneMatchingView(effectInfo.countTimeSec, refDungeon, effectInfo.executeNextStepIndex);
            }
            else
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDummyMatch>.instance.enterSceneMatchingView(effectInfo.countTimeSec);
            }
        }
        
    }
}
