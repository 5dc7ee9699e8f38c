/*
 * Singleton window manager for the matching screen. Its load list hands the base manager two
 * windows: the matching window and the match-succeeded window.
 */
using System.Collections.Generic;

using GarvaFen;

//! 匹配界面的基础配置。
public class WCGGGUIDummyMatchWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIDummyMatchWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIDummyMatchWndMgr _g_instance = new WCGGGUIDummyMatchWndMgr();
    //! 全局实例。
    public static WCGGGUIDummyMatchWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIDummyMatchWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored. Otherwise both windows are added in order.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndDummyMatch.instance);
        _recList.Add(WCGGGUIWndDummyMatchSucceed.instance);
    }
}
