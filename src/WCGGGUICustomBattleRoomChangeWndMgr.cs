/*
 * Singleton window manager for switching custom battle rooms. The eagerly created instance lists
 * one window, the room change window, for the base manager to load.
 */
using System.Collections.Generic;

using GarvaFen;

//! 自定义比赛_房间切换界面的基础配置。
public class WCGGGUICustomBattleRoomChangeWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUICustomBattleRoomChangeWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUICustomBattleRoomChangeWndMgr _g_instance = new WCGGGUICustomBattleRoomChangeWndMgr();
    //! 全局实例。
    public static WCGGGUICustomBattleRoomChangeWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUICustomBattleRoomChangeWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is skipped without adding the window.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndCustomBattleRoomChange.instance);
    }
}
