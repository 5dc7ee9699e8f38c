/*
 * A battle bar window with a fixed asset path and object name, holding four grids: arms,
 * buildings, heroes and team skills. The arms and building grids are battle grids that carry
 * animation timing. The hero and skill grids derive from _TALUGUIMonoContainerWnd directly, so
 * they have no such timing.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleBar : GarvaFen._AALBasicUIWndMono
{
    public static string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }
    public static string objName
    {
        get
        {
            return "win_battle_bar";
        }
    }

    public WCGGGUIMonoBattleActorGrid monoArmsGrid;
    public WCGGGUIMonoBattleBuildingGrid monoBuildingGrid;
    public WCGGGUIMonoBattleHeroGrid monoHeroGrid;
    public WCGGGUIMonoTeamSkillGrid monoSkillGrid;
}
