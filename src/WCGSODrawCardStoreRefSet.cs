/*
 * Binds WCGDrawCardStoreRefObj rows to the shared ref set base, naming the game_refdata bundle and
 * the "draw_card_store" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSODrawCardStoreRefSet : _TALSOBasicRefSet<WCGDrawCardStoreRefObj>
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
            return "draw_card_store";
        }
    }
}
