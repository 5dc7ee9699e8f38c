/*
 * Applies a tutorial step that selects a building on the battle bar, passing the configured
 * building id and operation type straight to setSelectBuilding.
 */
using UnityEngine;

public class ClickBuildingUI : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.CLICK_BUILDING_UI; } }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectClickBuildingUI workObj = _effectInfo as WCGTutorialEffectClickBuildingUI;
        WCGGGUIWndBattleBar.instance.setSelectBuilding(workObj.BuildingID, workObj.OperationType);
    }
}
