/*
 * Player lineup bar with two parallel field sets, suffixed 1_VS_1 and 3_VS_3, each holding a race
 * tab list plus an actor grid and a hero grid; the long field defaulRaceID sits beside both sets.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoPlayerDetailsLineupBar : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_player_info_team_bar"; } } 

    public long defaulRaceID;

	public List<WCGGGUIMonoPlayerDetailsRaceTab> raceTabList_1_VS_1;
    public WCGGGUIMonoTeamLineupGrid _m_wActorGrid_1_VS_1;
    public WCGGGUIMonoTeamLineupGrid _m_wHeroGrid_1_VS_1;

    public List<WCGGGUIMonoPlayerDetailsRaceTab> raceTabList_3_VS_3;
    public WCGGGUIMonoTeamLineupGrid _m_wActorGrid_3_VS_3;
    public WCGGGUIMonoTeamLineupGrid _m_wHeroGrid_3_VS_3;
}
