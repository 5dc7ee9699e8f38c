/// <summary>
/// Takes the player to the team screen for a dungeon. The dungeon is looked up by the step's id,
/// and nothing happens if it is missing. Otherwise the UI switches to the main stage, and its
/// callback enters the team scene with that dungeon and the current scene's back delegate. When the
/// team is confirmed, the selection goes to the battle interaction instance, and the main scene is
/// entered with its default view registered as the enter delegate.
/// </summary>
public class TutorialSwitchTeam : WCGTutorialEffectDealer
{
    public TutorialSwitchTeam()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.SWITCH_STAGE_TEAM_SCENE;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectTutorialSwitchTeam cSwichMainToTeam = _effectInfo as WCGTutorialEffectTutorialSwitchTeam;
        WCGDungeonRefObj dungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(cSwichMainToTeam.dungeonId);

        if (dungeonRef!=null)
        {
            WCGGUICommon.switchStage(EWCGUIStageType.MAIN, delegate ()
            {
                _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.EnterScene(dungeonRef, _AWCGBasicUIScene.curWCGUIScene.onBackDelegate, delegate (WCGBattleTeamInfo _info)
                {
                    WCGSingleton<WCGBattleInteract>.instance.ConfirmSelect(dungeonRef, _info);
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
                },
               true);
            }
            );
        }
    }
}
