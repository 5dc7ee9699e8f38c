/*
 * Singleton window manager for the private-battle screen. It keeps one eagerly created instance
 * and, through the load-list hook, hands the base manager the arena fight window.
 */
using System.Collections.Generic;

using GarvaFen;

//! 私人对战界面的基础配置。
public class WCGGGUIArenaFightWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIArenaFightWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIArenaFightWndMgr _g_instance = new WCGGGUIArenaFightWndMgr();
    //! 全局实例。
    public static WCGGGUIArenaFightWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIArenaFightWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is skipped without adding anything.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndArenaFight.instance);
    }
}
