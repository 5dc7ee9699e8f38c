/*
 * Grid item showing season number, season rank and a grade icon.
 */
using GarvaFen;

public class WCGGGUIMonoPlayerDetailsSeasonRecordItem : _TALUGUIMonoGridItem {

    public UnityEngine.UI.Text seasonNum;
    public UnityEngine.UI.Text seasonRank;
	public WCGGGUIMonoGradeIcon gradeIcon;
}
