/// <summary>
/// Argument-free tutorial effect of type OPEN_TEAM_MEMBER. readVariable ignores its text and always
/// returns a new instance.
/// </summary>
public class WCGTutorialEffectTutorialOpenTeamMember : _AWCGTutorialEffectInfo
{

    protected WCGTutorialEffectTutorialOpenTeamMember()
    {
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.OPEN_TEAM_MEMBER; }
    }

    public static WCGTutorialEffectTutorialOpenTeamMember readVariable(string _str)
    {
        return new WCGTutorialEffectTutorialOpenTeamMember();
    }
}
