/*
 * Reference set of WCGRefreshRefObj entries built on _TALSOBasicRefSet. Its object name,
 * "dailyplayerrefresh", differs in wording from the class name.
 */
using UnityEngine;
using GarvaFen;

public class WCGSORefreshRefSet: _TALSOBasicRefSet<WCGRefreshRefObj>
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
            return "dailyplayerrefresh";
        }
    }
}
