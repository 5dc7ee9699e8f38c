/*
 * Singleton window manager for card replacement. The single eagerly created instance lists two
 * windows to load, one for building replacement and one for hero building replacement.
 */
using System.Collections.Generic;

using GarvaFen;

//! 卡牌取代界面的基础配置。
public class WCGGGUICardReplaceWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUICardReplaceWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUICardReplaceWndMgr _g_instance = new WCGGGUICardReplaceWndMgr();
    //! 全局实例。
    public static WCGGGUICardReplaceWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUICardReplaceWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is skipped without adding either window.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndBuildingReplace.instance);
        _recList.Add(WCGGGUIWndHeroBuildingReplace.instance);
    }
}
