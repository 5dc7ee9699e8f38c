/*
 * Binds WCGCustomBattleRefObj rows to the shared ref set base, naming the game_refdata bundle and
 * the "custombattle" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOCustomBattleRefSet : _TALSOBasicRefSet<WCGCustomBattleRefObj>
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
            return "custombattle";
        }
    }
}
