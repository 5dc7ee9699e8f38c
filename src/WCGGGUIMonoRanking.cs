/*
 * Ranking window with a ranking item grid, a close button and static asset path and object name
 * strings.
 */
using GarvaFen;

public class WCGGGUIMonoRanking : _AALBasicUIWndMono
{
    public WCGGGUIMonoRankingItemGrid monoGrid;
    public UnityEngine.GameObject btnClose;

    public static string assetPath
    {
        get { return "gui/game_gui"; }
    }

    public static string objName
    {
        get { return "win_ranking"; }
    }
}
