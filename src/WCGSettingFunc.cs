/*
 * Builds the Android resource update addresses for the platform and game assets. Each method takes
 * the URL from WCGPHPConfigMgr, falls back to a fixed local address when that is null or empty,
 * and always appends the android path segment.
 */
using UnityEngine;

public class WCGSettingFunc
{
    public static string getPlatResUpdateURL()
    {
        string url = string.Empty;
        if (WCGSingleton<WCGPHPConfigMgr>.instance.getGamePlatResUrl() == null || WCGSingleton<WCGPHPConfigMgr>.instance.getGamePlatResUrl().Length <= 0)
        {
            url = "http://127.0.0.1/wcg_plat_asset";
        }
        else
        {
            url = WCGSingleton<WCGPHPConfigMgr>.instance.getGamePlatResUrl();
        }
        return url + "/android";
    }

    public static string getGameResUpdateURL()
    {
        string url = string.Empty;
        if (WCGSingleton<WCGPHPConfigMgr>.instance.getGameResUrl() == null || WCGSingleton<WCGPHPConfigMgr>.instance.getGameResUrl().Length <= 0)
        {
            url = "http://127.0.0.1/wcg_asset";
        }
        else
        {
            url = WCGSingleton<WCGPHPConfigMgr>.instance.getGameResUrl();
        }
        return url + "/android";
    }
}
