/*
 * Reference set of WCGQualifyingRobotRefObj entries built on _TALSOBasicRefSet. It adds only fixed
 * static strings for its asset path and object name.
 */
using UnityEngine;
using GarvaFen;

public class WCGSOQualifyingRobotRefSet: _TALSOBasicRefSet<WCGQualifyingRobotRefObj>
{
    public static string assetPath
    {
        get
        {
            return "refdata/game_refdata";
        }
    }

    public static string objName
    {
        get
        {
            return "qualifying_robot";
        }
    }
}
