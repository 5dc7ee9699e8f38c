/*
 * Handles OPEN_TEAM_MEMBER by entering the main stage and registering an init delegate that
 * switches the main UI scene to the team member view. The switch is deferred to that delegate, not
 * done right after enterStage.
 */
using GarvaFen;
using UnityEngine;

public class TutorialEffOpenTeamMember : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.OPEN_TEAM_MEMBER;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGGStageMain.instance.enterStage();
        WCGGStageMain.instance.regInitDelegate(delegate
        {
            _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterView(EWCGUIViewType.TEAM_MEMBER);
        });
    }
}
