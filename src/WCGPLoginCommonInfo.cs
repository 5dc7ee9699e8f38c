/*
 * Holds one shared handle to the login common info asset; the base class gets the platform
 * resource core plus the asset path and object name that WCGPSOLoginCommonInfo declares, and it
 * does the loading itself.
 */
using GarvaFen;

/// <summary>
/// The login's common info, read from the platform resources.
/// </summary>
public class WCGPLoginCommonInfo : _ATALBasicSingleRefObj<WCGPSOLoginCommonInfo>
{
    private static WCGPLoginCommonInfo _g_instance = new WCGPLoginCommonInfo();

    public WCGPLoginCommonInfo()
    {
    }

    public static WCGPLoginCommonInfo instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGPLoginCommonInfo();
            }
            return _g_instance;
        }
    }

    protected override ALResourceCore _resCore { get { return WCGPlatResCore.instance; } }
    protected override string _resPath { get { return WCGPSOLoginCommonInfo.assetPath; } }
    protected override string _objName { get { return WCGPSOLoginCommonInfo.objName; } }
}
