/*
 * Singleton window manager for the strength check screen. Its load-list hook hands the base
 * manager the equitable arena window as its only entry.
 */
using System.Collections.Generic;

using GarvaFen;

//! 实力校验界面的基础配置。
public class WCGGGUIEquitableArenaWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIEquitableArenaWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIEquitableArenaWndMgr _g_instance = new WCGGGUIEquitableArenaWndMgr();
    //! 全局实例。
    public static WCGGGUIEquitableArenaWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIEquitableArenaWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is skipped without adding the window.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndEquitableArena.instance);
    }
}
