/*
 * References for one team slot: two lineup grids (armsGrid, hearGrid), own and enemy member names
 * with grade icons, change, kick, switch-position and add-robot buttons, state objects for leader,
 * offline, vacancy and background, robot texts, and race and difficulty selectors.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoTeamMemberItem : _AALBasicUIWndMono
{
    public WCGGGUIMonoTeamLineupGrid armsGrid;
    public WCGGGUIMonoTeamLineupGrid hearGrid;
    public RawImage teamIcon;
    public Text txtTeamMemberName;
    public GameObject teamMemberGradeGo;
    public WCGGGUIMonoGradeIcon monoTeamMemberGrade;
    public Text txtEnemyMemberName;
    public GameObject enemyTeamMemberGradeGo;
    public WCGGGUIMonoGradeIcon monoEnemyMemberGrade;
    public GameObject isReadGo;
    public GameObject btnChange;
    public GameObject btnKick;
    public GameObject btnSwitchPos;
    public GameObject btnAddRobot;
    public GameObject goTeamMember;
    public GameObject goTeamLeaderTag;
    public GameObject GoDisableTeamLineup;
    public GameObject GoEnableTeamLineup;
    public GameObject GoSelfTeamBg;
    public GameObject GoOtherTeamBg;
    public GameObject GoRobotSelect;

    public GameObject selfPlayerShowsGo;
    //机器人信息
    public Text txtRobotPattern;
    public Text txtRobotRaceId;
    public Text txtRobotName;
    public GameObject GoIsOffLine;
    public GameObject GoVacancy;

    public Animation aniLineupSelect;

    /// <summary>
    /// Both selectors share the WCGGGUIMonoCommonSelectChgItem type, one for race and one for
    /// difficulty.
    /// </summary>
    public WCGGGUIMonoCommonSelectChgItem raceSelect;
    public WCGGGUIMonoCommonSelectChgItem difficultySelect;
}
