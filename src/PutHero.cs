/// <summary>
/// Puts the hero with the step's hero id for the self team at the step's map position, through the
/// battle interaction instance. It then clears the hero selected on the battle bar.
/// </summary>
public class PutHero : WCGTutorialEffectDealer
{
    public PutHero()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.PUT_HERO;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectPutHero _effect = _effectInfo as WCGTutorialEffectPutHero;

        WCGSingleton<WCGBattleInteract>.instance.PutHero(
            _effect.MapPos,
            _effect.HeroID,
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam);

        WCGGGUIWndBattleBar.instance.setSelectHero(null);
    }
}
