using GarvaFen;

/// <summary>
/// 平台文本语言表
/// </summary>
public class WCGPGUILanguageSqlite : WCGLanguageSqliteBase
{
    /// <summary>
    /// 单件
    /// </summary>
    private static WCGPGUILanguageSqlite _g_instance = new WCGPGUILanguageSqlite();
    /// <summary>
    /// 构造函数
    /// </summary>
    public WCGPGUILanguageSqlite()
    {

    }
    /// <summary>
    /// Instance
    /// </summary>
    public static WCGPGUILanguageSqlite instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGPGUILanguageSqlite();
            }

            return _g_instance;
        }
    }
    /// <summary>
    /// 获取ResCore
    /// </summary>
    protected override ALResourceCore _resCore
    {
        // Loads from the platform root, not the game root, so this table is separate from the game
        // text table.
        get { return WCGPlatResCore.instance; }
    }
    /// <summary>
    /// 获取ObjName
    /// </summary>
    protected override string _objName
    {
        get { return "plat_language"; }
    }
    /// <summary>
    /// 获取资源路径
    /// </summary>
    protected override string _resPath
    {
        // Path inside the platform resource root. The object name above names the asset that is
        // loaded from it.
        get { return "language/plat_language"; }
    }
}
