/*
 * Binds WCGAchieveRefObj rows to the shared ref set base, naming the game_refdata bundle and the
 * "achieve" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOAchieveRefSet : _TALSOBasicRefSet<WCGAchieveRefObj>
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
            return "achieve";
        }
    }
}
