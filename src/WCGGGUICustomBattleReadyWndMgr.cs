/*
 * Singleton window manager for custom battle preparation. Its load list hands the base manager two
 * windows to load together: the ready window and the PK bar.
 */
using System.Collections.Generic;

using GarvaFen;

//! 自定义比赛_准备界面的基础配置。
public class WCGGGUICustomBattleReadyWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUICustomBattleReadyWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUICustomBattleReadyWndMgr _g_instance = new WCGGGUICustomBattleReadyWndMgr();
    //! 全局实例。
    public static WCGGGUICustomBattleReadyWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUICustomBattleReadyWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored. Otherwise both windows are added in order.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndCustomBattleReady.instance);
        _recList.Add(WCGGGUIWndCustomBattlePKBar.instance);
    }
}
