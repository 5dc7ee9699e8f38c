/*
 * Binds WCGDrawCardRefObj rows to the shared ref set base, naming the game_refdata bundle and the
 * "draw_card" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSODrawCardRefSet : _TALSOBasicRefSet<WCGDrawCardRefObj>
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
            return "draw_card";
        }
    }
}
