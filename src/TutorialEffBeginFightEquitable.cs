/*
 * Handles the BEGIN_FIGHT_EQUIT_ARENA tutorial effect by casting the effect info and broadcasting
 * a BEGIN_FIGHT_EQUITABLE window message whose only argument is the arena type. No lookup or check
 * is done here.
 */
using UnityEngine;


public class TutorialEffBeginFightEquitable : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.BEGIN_FIGHT_EQUIT_ARENA;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectTutorialBeginFightEquitArena effectInfo = _effectInfo as WCGTutorialEffectTutorialBeginFightEquitArena;
        WinMsg.SendMsg(WinMsgType.BEGIN_FIGHT_EQUITABLE,
                        new object[] { effectInfo.equitableArenaType });
    }
}
