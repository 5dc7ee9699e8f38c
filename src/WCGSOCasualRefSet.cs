/*
 * Binds WCGCasualRef rows to the shared ref set base, naming the game_refdata bundle and the
 * "casual_match" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOCasualRefSet : _TALSOBasicRefSet<WCGCasualRef>
{
    public static string assetPath
    {
        get
        {
            return "refdata/game_refdata.unity3d";
        }
    }
    public static string objName
    {
        get
        {
            return "casual_match";
        }
    }
}
