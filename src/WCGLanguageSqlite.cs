using UnityEngine;
using GarvaFen;


/// <summary>
/// 游戏文本语言表
/// </summary>
public class WCGLanguageSqlite : WCGLanguageSqliteBase
{
    /// <summary>
    /// 单件
    /// </summary>
    private static WCGLanguageSqlite _g_instance = new WCGLanguageSqlite();

    /// <summary>
    /// 构造函数
    /// </summary>
    public WCGLanguageSqlite()
    {

    }

    /// <summary>
    /// Instance
    /// </summary>
    public static WCGLanguageSqlite instance
    {
        get
        {
            // Resource core, path and object name are not overridden here, so they come from
            // WCGLanguageSqliteBase.
            if (null == _g_instance)
            {
                _g_instance = new WCGLanguageSqlite();
            }

            return _g_instance;
        }
    }
}
