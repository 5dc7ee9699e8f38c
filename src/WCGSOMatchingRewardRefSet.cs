/*
 * Binds the matching reward rows to the shared ref set base, naming the game_refdata bundle and
 * the "matching_reward" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOMatchingRewardRefSet : _TALSOBasicRefSet<WCGＭatchingRewardRefObj>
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
            return "matching_reward";
        }
    }
}
