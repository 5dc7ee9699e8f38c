/*
 * Box reward window holding a close button, a title, two reward grids and an int
 * firstGridShowMaxCount.
 */
using GarvaFen;

public class WCGGGUIMonoGetBoxReward  : _AALBasicUIWndMono{

	public UnityEngine.GameObject btnClose;
	public WCGGGUIMonoBoxRewardItemGrid  monoFirstRewardGrid;
    public int firstGridShowMaxCount;
    public WCGGGUIMonoBoxRewardItemGrid monoSecondRewardGrid;
    public UnityEngine.UI.Text txtTitle;

}
