/*
 * Singleton window manager for daily tasks. Its load list hands over four windows: the task list,
 * the replace confirmation, the box detail and the replace-times check.
 */
using System.Collections.Generic;

using GarvaFen;

//! 每日任务界面的基础配置。
public class WCGGGUIDailyTaskWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIDailyTaskWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIDailyTaskWndMgr _g_instance = new WCGGGUIDailyTaskWndMgr();
    //! 全局实例。
    public static WCGGGUIDailyTaskWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIDailyTaskWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored. Otherwise the four windows are added in this order.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndDailyTask.instance);
        _recList.Add(WCGGGUIWndTaskReplaceConfirm.instance);
        _recList.Add(WCGGGUIWndBoxDetail.instance);
        _recList.Add(WCGGGUIWndTaskReplaceTimesCheck.instance);
    }
}
