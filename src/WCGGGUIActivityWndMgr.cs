/*
 * Singleton window manager for the activity screen: the static field creates the one instance when
 * the type initializes, and the overridden load-list hook gives the base manager the activity
 * window to load.
 */
using System.Collections.Generic;

using GarvaFen;

//! 活动界面的基础配置。
public class WCGGGUIActivityWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIActivityWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIActivityWndMgr _g_instance = new WCGGGUIActivityWndMgr();
    //! 全局实例。
    public static WCGGGUIActivityWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIActivityWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored, so nothing is added and no error is raised.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndActivityWnd.instance);
    }
}
