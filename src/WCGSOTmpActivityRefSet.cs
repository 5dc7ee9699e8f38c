/*
 * Binds WCGTmpActivityRefObj rows to the shared ref set base, naming the game_refdata bundle and
 * the "tmp_activity" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOTmpActivityRefSet : _TALSOBasicRefSet<WCGTmpActivityRefObj>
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
            return "tmp_activity";
        }
    }
}
