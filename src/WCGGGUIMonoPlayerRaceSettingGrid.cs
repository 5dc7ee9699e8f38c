/*
 * Race setting container adding defaultRaceID and defaultShowNum, both 0 unless assigned.
 */
using GarvaFen;

public class WCGGGUIMonoPlayerRaceSettingGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoRaceSettingItem>
{
	public long defaultRaceID;

	public int defaultShowNum;
}
