/*
 * Binds WCGUnlockFuncRefObj rows to the shared ref set base, naming the game_refdata bundle and
 * the "unlock_func" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOUnlockFuncRefSet : _TALSOBasicRefSet<WCGUnlockFuncRefObj>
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
            return "unlock_func";
        }
    }
}
