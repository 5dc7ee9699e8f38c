/// <summary>
/// Adds a card with the step's card id and level to the self team of the current battle. It does
/// nothing when the info is of another class or no battle stage instance exists.
/// </summary>
public class TutorialTeamAddCard : WCGTutorialEffectDealer
{
    public TutorialTeamAddCard()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.BATTLE_TEAM_ADD_CARD;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectTutorialTeamAddCard _effect = _effectInfo as WCGTutorialEffectTutorialTeamAddCard;
        if (_effect == null)
        {
            return;
        }

        if (_AWCGGStageBattle.instance!=null)
        {
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.addNewCard(_effect.cardId, _effect.cardLevel);
        }
    }
}
