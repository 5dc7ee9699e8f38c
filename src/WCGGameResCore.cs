using System;
using GarvaFen;

/// <summary>
/// 游戏资源核心
/// </summary>
public class WCGGameResCore : ALResourceCore
{
    /// <summary>
    /// 单件
    /// </summary>
    private static WCGGameResCore _g_instance = new WCGGameResCore("wcg_game");
    /// <summary>
    ///  服务器资源版本
    /// </summary>
    private static string _m_sServerResVersion = String.Empty;
    /// <summary>
    /// 类构造函数
    /// </summary>
    public WCGGameResCore(string _localFolerPath) : base(_localFolerPath)
    {
    }
    /// <summary>
    /// 实例
    /// </summary>
    public static WCGGameResCore instance
    {
        get
        {
            if (null == _g_instance)
            {
                // Uses the same folder name as the static initializer, so a recreated instance
                // reads the same local root.
                _g_instance = new WCGGameResCore("wcg_game");
            }
            return _g_instance;
        }
    }
    /// <summary>
    /// 服务器资源版本
    /// </summary>
    public String serverResVersion
    {
        // Static and shared by all instances. It is empty until setServerResVersion is called.
        get { return _m_sServerResVersion; }
    }
    /// <summary>
    /// 设置服务器资源版本
    /// </summary>
    /// <param name="_version">要设置的版本号</param>
    public void setServerResVersion(String _version)
    {
        _m_sServerResVersion = _version;
    }
}
