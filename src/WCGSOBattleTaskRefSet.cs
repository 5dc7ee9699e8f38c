/*
 * Binds WCGBattleTaskRefObj rows to the shared ref set base, naming the game_refdata bundle and
 * the "battle_task" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOBattleTaskRefSet : _TALSOBasicRefSet<WCGBattleTaskRefObj>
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
            return "battle_task";
        }
    }
}
