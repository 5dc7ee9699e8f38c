/*
 * Binds WCGShopGridRefObj rows to the shared ref set base, naming the game_refdata bundle and the
 * "shop_grid" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOShopGridRefSet : _TALSOBasicRefSet<WCGShopGridRefObj>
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
            return "shop_grid";
        }
    }
}
