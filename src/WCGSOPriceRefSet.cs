/*
 * Reference set of WCGPriceRefObj entries built on _TALSOBasicRefSet. It adds only fixed static
 * strings for its asset path and object name.
 */
using UnityEngine;
using GarvaFen;

public class WCGSOPriceRefSet: _TALSOBasicRefSet<WCGPriceRefObj>
{
    public static string assetPath
    {
        get
        {
            return "refdata/game_refdata";
        }
    }

    public static string objName
    {
        get
        {
            return "price";
        }
    }
}
