/*
 * Binds pay platform rows to the shared ref set base; unlike most sets, it names the plat_refdata
 * bundle, with the "app_pay_platform" object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOAppPayPlatformRefSet : _TALSOBasicRefSet<WCGAppPayPlatformRefObj>
{
    public static string assetPath
    {
        get
        {
            return "refdata/plat_refdata.unity3d";
        }
    }
    public static string objName
    {
        get
        {
            return "app_pay_platform";
        }
    }
}
