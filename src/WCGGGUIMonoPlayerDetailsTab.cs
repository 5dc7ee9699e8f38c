/*
 * Common tab subclass tagged with an EPlayerDetailsTabType value.
 */
using GarvaFen;

public class WCGGGUIMonoPlayerDetailsTab : WCGGGUIMonoCommonTab {
	public EPlayerDetailsTabType tabType;
}
