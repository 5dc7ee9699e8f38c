/*
 * Singleton window manager for the custom battle spectator view. Its load list hands the base
 * manager a single window, the custom battle audience show window.
 */
using System.Collections.Generic;

using GarvaFen;

//! 自定义比赛_观众界面的基础配置。
public class WCGGGUICustomBattleAudienceWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUICustomBattleAudienceWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUICustomBattleAudienceWndMgr _g_instance = new WCGGGUICustomBattleAudienceWndMgr();
    //! 全局实例。
    public static WCGGGUICustomBattleAudienceWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUICustomBattleAudienceWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is skipped without adding the window.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndCustomBattleAudienceShow.instance);
    }
}
