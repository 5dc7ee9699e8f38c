/*
 * Binds WCGGrowUpProgressRefObj rows to the shared ref set base, naming the game_refdata bundle
 * and the "grow_up_progress" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOGrowUpProgressRefSet : _TALSOBasicRefSet<WCGGrowUpProgressRefObj>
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
            return "grow_up_progress";
        }
    }
}
