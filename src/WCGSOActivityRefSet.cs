/*
 * Binds WCGActivityRefObj rows to the shared ref set base, naming the game_refdata bundle and the
 * "activity" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOActivityRefSet : _TALSOBasicRefSet<WCGActivityRefObj>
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
            return "activity";
        }
    }
}
