/*
 * Binds WCGLocalPushRefObj rows to the shared ref set base, naming the game_refdata bundle and the
 * "local_push" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOLocalPushRefSet : _TALSOBasicRefSet<WCGLocalPushRefObj>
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
            return "local_push";
        }
    }
}
