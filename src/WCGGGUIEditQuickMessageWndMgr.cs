/*
 * Singleton window manager for editing quick chat messages. The single eagerly created instance
 * lists one window, the quick message editor, for the base manager to load.
 */
using System.Collections.Generic;

using GarvaFen;

//! 编辑快捷聊天界面的基础配置。
public class WCGGGUIEditQuickMessageWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIEditQuickMessageWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIEditQuickMessageWndMgr _g_instance = new WCGGGUIEditQuickMessageWndMgr();
    //! 全局实例。
    public static WCGGGUIEditQuickMessageWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIEditQuickMessageWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is skipped.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndEditQuickMessage.instance);
    }
}
