/*
 * Singleton window manager for the mail screen. Its one eagerly created instance lists just the
 * email window for loading.
 */
using System.Collections.Generic;

using GarvaFen;

//! 邮件界面的基础配置。
public class WCGGGUIEmailWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIEmailWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIEmailWndMgr _g_instance = new WCGGGUIEmailWndMgr();
    //! 全局实例。
    public static WCGGGUIEmailWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIEmailWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndEmail.instance);
    }
}
