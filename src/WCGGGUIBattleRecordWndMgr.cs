/*
 * Singleton window manager whose load list holds only the battle-record window, so loading or
 * discarding through it affects that one window.
 */
using GarvaFen;
using System.Collections.Generic;

///<summary>战斗录制结束时提示界面类wnd mgr</summary>
public class WCGGGUIBattleRecordWndMgr : _AALUIWndMgr
{
	protected WCGGGUIBattleRecordWndMgr()
        : base(false)
    {
    }

    public static WCGGGUIBattleRecordWndMgr instance
    {
        get
        {
            if (null == _g_instance)
            {
                // The static field is already set by its initializer, so this branch only covers a
                // null field.
                _g_instance = new WCGGGUIBattleRecordWndMgr();
            }
            return _g_instance;
        }
    }

    #region Function

    protected override void _getLoadObjList(List<GarvaFen._AALBasicLoadObj> _recList)
    {
        // A null list is ignored instead of throwing.
        if (null == _recList)
        {
            return;
        }
        _recList.Add(WCGGGUIWndBattleRecord.instance);
    }

    #endregion

    #region API Function

    #endregion

    #region
    private static WCGGGUIBattleRecordWndMgr _g_instance = new WCGGGUIBattleRecordWndMgr();
    #endregion
}
