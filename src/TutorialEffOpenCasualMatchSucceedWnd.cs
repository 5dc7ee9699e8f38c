/*
 * Handles OPEN_MATCH_SUCCEED_CASUAL by resolving the effect's dungeon ID to its reference row and
 * entering the dummy match scene's match-succeeded view with that row.
 */
using UnityEngine;


public class TutorialEffOpenCasualMatchSucceedWnd : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.OPEN_MATCH_SUCCEED_CASUAL;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectTutorialOpenMatchSucceedCasual effectInfo = _effectInfo as WCGTutorialEffectTutorialOpenMatchSucceedCasual;
        WCGDungeonRefObj refDungeon = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(effectInfo.dungeonId);
        // An unknown dungeon ID is logged as an error, and the view is not entered.
        if (null == refDungeon)
        {
            Debug.LogError("can not find dungeon Ref where dungeonId: "
                +effectInfo.dungeonId);
            return;
        }

        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDummyMatch>.instance.enterMatchSucceedView(refDungeon);
    }
}
