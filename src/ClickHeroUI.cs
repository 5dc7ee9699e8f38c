/// <summary>
/// Applies a tutorial step that selects the configured hero on the battle bar by its hero id. The
/// timeline and variable info are ignored.
/// </summary>
public class ClickHeroUI: WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.CLICK_HERO_UI; } }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectClickHeroUI workObj = _effectInfo as WCGTutorialEffectClickHeroUI;
        WCGGGUIWndBattleBar.instance.setSelectHero(workObj.HeroID);
    }
}
