/*
 * Singleton window manager for the match restriction screen. Its eagerly created instance lists
 * one window, WCGGGUIWndForbidMatch, for the base manager to load.
 */
using System.Collections.Generic;

using GarvaFen;

//! 限制匹配界面的基础配置。
public class WCGGGUIFobidMatchWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIFobidMatchWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIFobidMatchWndMgr _g_instance = new WCGGGUIFobidMatchWndMgr();
    //! 全局实例。
    public static WCGGGUIFobidMatchWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIFobidMatchWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndForbidMatch.instance);
    }
}
