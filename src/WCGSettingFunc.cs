using UnityEngine;

public class WCGSettingFunc
{
    /// <summary>
    /// Uses the configured platform resource URL, or a loopback fallback when it is null or empty.
    /// "/android" is always appended.
    /// </summary>
    public static string getPlatResUpdateURL()
    {
        string text = string.Empty;
        if (WCGSingleton<WCGPHPConfigMgr>.instance.getGamePlatResUrl() == null || WCGSingleton<WCGPHPConfigMgr>.instance.getGamePlatResUrl().Length <= 0)
        {
            text = "http://127.0.0.1/wcg_plat_asset";
        }
        else
        {
            text = WCGSingleton<WCGPHPConfigMgr>.instance.getGamePlatResUrl();
        }
        return text + "/android";
    }

    /// <summary>
    /// Same rule for game resources: a loopback fallback when unset, with "/android" always
    /// appended.
    /// </summary>
    public static string getGameResUpdateURL()
    {
        string text = string.Empty;
        if (WCGSingleton<WCGPHPConfigMgr>.instance.getGameResUrl() == null || WCGSingleton<WCGPHPConfigMgr>.instance.getGameResUrl().Length <= 0)
        {
            text = "http://127.0.0.1/wcg_asset";
        }
        else
        {
            text = WCGSingleton<WCGPHPConfigMgr>.instance.getGameResUrl();
        }
        return text + "/android";
    }
}
