/*
 * Container window typed to WCGGGUIMonoSDKBindGridItem children that declares nothing further.
 */
using GarvaFen;

public class WCGGGUIMonoSDKBindGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoSDKBindGridItem>
{
}
