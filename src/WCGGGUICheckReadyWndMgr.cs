/*
 * Singleton window manager for the ready check shown when a match is found. The load-list hook
 * adds only the match-search check-ready window.
 */
using System.Collections.Generic;

using GarvaFen;

//! 点击开始界面的基础配置。
public class WCGGGUICheckReadyWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUICheckReadyWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUICheckReadyWndMgr _g_instance = new WCGGGUICheckReadyWndMgr();
    //! 全局实例。
    public static WCGGGUICheckReadyWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUICheckReadyWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored rather than filled.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndMatchSearchCheckReady.instance);
    }
}
