/*
 * Singleton window manager for the casual match screen. Its one instance is created eagerly, and
 * its load list contains only the casual window.
 */
using System.Collections.Generic;

using GarvaFen;

//! 随机对战界面的基础配置。
public class WCGGGUICasualWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUICasualWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUICasualWndMgr _g_instance = new WCGGGUICasualWndMgr();
    //! 全局实例。
    public static WCGGGUICasualWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUICasualWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndCasual.instance);
    }
}
