/*
 * Binds WCGSummonRefObj rows to the shared ref set base, naming the game_refdata bundle and
 * "summon" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOSummonRefSet : _TALSOBasicRefSet<WCGSummonRefObj>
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
            return "summon";
        }
    }
}
