/*
 * Singleton window manager for the custom battle room screens. Its load list hands the base
 * manager three windows: the room itself, the room list and the room creation window.
 */
using System.Collections.Generic;

using GarvaFen;

//! 自定义比赛_房间界面的基础配置。
public class WCGGGUICustomBattleRoomWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUICustomBattleRoomWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUICustomBattleRoomWndMgr _g_instance = new WCGGGUICustomBattleRoomWndMgr();
    //! 全局实例。
    public static WCGGGUICustomBattleRoomWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUICustomBattleRoomWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored. Otherwise the three windows are added in order.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndCustomBattleRoom.instance);
        _recList.Add(WCGGGUIWndCustomBattleRoomList.instance);
        _recList.Add(WCGGGUIWndCustomBattleRoomCreate.instance);
    }
}
