/*
 * Tutorial condition that is true only when three things hold: the player's name is still "@"
 * followed by the UID (UID 1024 gives "@1024"), the configured rename PVE level is passed, and the
 * default UI view is showing.
 */
using UnityEngine;

public class TutorialChangeName : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.CHANGE_NAME; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        return (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.PlayerName == "@" + WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID 
            && WCGSingleton<WCGPVEInfoMgr>.instance.isPass(WCGSingleton<WCGRefCoreMgr>.instance.general.pve_level_for_rename)
            && _AWCGBasicUIScene.curWCGUIViewType == EWCGUIViewType.DEFAULT);
    }
}
