/*
 * Singleton window manager for the spectator battle screens. Unlike the other managers shown, it
 * passes true to the base constructor. Its load list hands over seven battle, replay and camp
 * windows, which WCGGUISceneAudience loads on entry and discards on quit.
 */
using System.Collections.Generic;

using GarvaFen;

//! 观赛界面的基础配置。
public class WCGGGUIAudienceWndMgr : _AALUIWndMgr
{
    // 全局实例。
    private static WCGGGUIAudienceWndMgr _g_instance = new WCGGGUIAudienceWndMgr();

    //! 构造函数。
    protected WCGGGUIAudienceWndMgr() : base(true)
    {
    }

    //! 全局实例。
    public static WCGGGUIAudienceWndMgr instance
    {
        get
        {
            if (_g_instance == null) _g_instance = new WCGGGUIAudienceWndMgr();
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is skipped. Otherwise the windows are added in the order shown.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndBloodNoOp.instance);
        _recList.Add(WCGGGUIWndBattle.instance);
        _recList.Add(WCGGGUIWndBattleTips.instance);
        _recList.Add(WCGGGUIWndBattleAudienceComtrol.instance);
        _recList.Add(WCGGGUIWndReplayTopBar.instance);
        _recList.Add(WCGGGUIWndReplayOpponentTeam.instance);
		_recList.Add(WCGGGUIWndAudienceCampInfo.instance);
    }
}
