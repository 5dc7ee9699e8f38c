/*
 * Declares a grid container typed to common items, adding one float, itemShowWaitTime.
 */
using GarvaFen;

public class WCGGGUIMonoBoxRewardItemGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonItem> {
    public float itemShowWaitTime;
}
