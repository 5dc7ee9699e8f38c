/*
 * Handles the C_CUSTOM_ROOM_SELECT_DUNGEON tutorial effect by telling the custom battle room
 * creation window to select the dungeon given in the effect info.
 */
using UnityEngine;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上
using gc_001 = ZALSALIO.p001_BasicOp;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上

public class TutorialEffClientCustomBattleRoomSelectDungeonDeal : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.C_CUSTOM_ROOM_SELECT_DUNGEON;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectTutorialCustomBattleRoomSelectDungeon effectInfo = _effectInfo as WCGTutorialEffectTutorialCustomBattleRoomSelectDungeon;
        // No dungeon lookup happens here, and the ID goes to the window as it is.
        WCGGGUIWndCustomBattleRoomCreate.instance.selectCustomBattle(effectInfo.dungeonId);
    }
}
