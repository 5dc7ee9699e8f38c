using GarvaFen;
/// <summary>
/// 平台资源核心
/// </summary>
public class WCGPlatResCore : ALResourceCore
{
    /// <summary>
    /// 单件
    /// </summary>
    private static WCGPlatResCore _g_instance = new WCGPlatResCore("wcg_plat");
    /// <summary>
    /// 类构造函数
    /// </summary>
    public WCGPlatResCore(string _localFolerPath) : base(_localFolerPath)
    {
    }

    /// <summary>
    /// 实例
    /// </summary>
    public static WCGPlatResCore instance
    {
        get
        {
            if (null == _g_instance)
            {
                // Same folder name as the static initializer, keeping platform assets in their own
                // local root apart from the game's.
                _g_instance = new WCGPlatResCore("wcg_plat");
            }
            return _g_instance;
        }
    }
}
