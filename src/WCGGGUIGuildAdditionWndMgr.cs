/*
 * Singleton window manager for guild extras. Its load list hands the base manager five windows:
 * settings, applications, donate card selection, donation notice and donation log.
 */
using System.Collections.Generic;

using GarvaFen;

//! 公会附属功能界面的基础配置。
public class WCGGGUIGuildAdditionWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIGuildAdditionWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIGuildAdditionWndMgr _g_instance = new WCGGGUIGuildAdditionWndMgr();
    //! 全局实例。
    public static WCGGGUIGuildAdditionWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIGuildAdditionWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored. The donate-select-card window added here is also listed by its
        // own dedicated manager.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndGuildSetting.instance);
        _recList.Add(WCGGGUIWndGuildApply.instance);
        _recList.Add(WCGGGUIWndDonateSelectCard.instance);
        _recList.Add(WCGGGUIWndGuildDonateNotice.instance);
        _recList.Add(WCGGGUIWndGuildDonateLog.instance);
    }
}
