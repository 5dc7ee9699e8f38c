/*
 * Binds WCGServerGoodsRefObj rows to the shared ref set base, naming the game_refdata bundle and
 * the "server_goods" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOServerGoodsRefSet : _TALSOBasicRefSet<WCGServerGoodsRefObj>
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
            return "server_goods";
        }
    }
}
