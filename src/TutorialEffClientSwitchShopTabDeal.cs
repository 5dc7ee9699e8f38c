/*
 * Handles SWITCH_SHOP_TAB by hiding the shop scene and then, inside the hide callback, showing it
 * again on the effect's shop type.
 */
using GarvaFen;

public class TutorialEffClientSwitchShopTabDeal : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.SWITCH_SHOP_TAB;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectTutorialSwitchShopTab effectInfo = _effectInfo as WCGTutorialEffectTutorialSwitchShopTab;
        // The effect acts only when the shop scene is already entered. Otherwise it is ignored.
        if (false == _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneShop>.instance.isEntered)
        {
            return;
        }
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneShop>.instance.hideScene(delegate
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneShop>.instance.showScene(effectInfo.shopType);
        });
    }
}
