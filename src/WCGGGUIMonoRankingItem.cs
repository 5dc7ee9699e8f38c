/*
 * Grid item for one ranking row: rank icon or rank text objects, a player icon and a grade
 * display.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoRankingItem: _TALUGUIMonoGridItem
{
    public GameObject iconRankGo;
    public Image iconRanking;
    public Text txtRanking;
    public GameObject rankingTxtGo;

    public WCGGGUIMonoPlayerIcon monoPlayerIcon;
    public WCGGGUIMonoGradeIcon monoGrades;
}
