/// <summary>
/// Applies battle-wide tutorial effects chosen by the step's special type: pause, start again, win
/// or lose. WIN and LOSE pass the self team's camp id and this dealer's timeline value to the
/// battle manager's campWin or campLose. Each type is tested separately, so a value matching none
/// of the four does nothing.
/// </summary>
public class SpecialEffect : WCGTutorialEffectDealer
{
    public SpecialEffect()
    {

    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.SPECIAL;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectSpecial _specialInfo = _effectInfo as WCGTutorialEffectSpecial;

        if (_specialInfo.EffectSpecialType == EWCGTutorialEffectSpecialType.PAUSE_GAME)
        {
            _AWCGGStageBattle.instance.BattleMgr.Pause();
        }
        if (_specialInfo.EffectSpecialType == EWCGTutorialEffectSpecialType.RECOVERY_GAME)
        {
            _AWCGGStageBattle.instance.BattleMgr.Start();
        }
        if (_specialInfo.EffectSpecialType == EWCGTutorialEffectSpecialType.WIN)
        {
            _AWCGGStageBattle.instance.BattleMgr.campWin(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.CampID, _timeline);
        }
        if (_specialInfo.EffectSpecialType == EWCGTutorialEffectSpecialType.LOSE)
        {
            _AWCGGStageBattle.instance.BattleMgr.campLose(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.CampID, _timeline);
        }
    }
}
