/*
 * Singleton window manager for the horse-race lamp banner. Its one instance lists a single window
 * for loading, the same lamp window that the team editor hides on init.
 */
using System.Collections.Generic;

using GarvaFen;

//! 跑马灯界面的基础配置。
public class WCGGGUIHorseRaceLampWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIHorseRaceLampWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIHorseRaceLampWndMgr _g_instance = new WCGGGUIHorseRaceLampWndMgr();
    //! 全局实例。
    public static WCGGGUIHorseRaceLampWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIHorseRaceLampWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is skipped.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndHorseRaceLamp.instance);
    }
}
