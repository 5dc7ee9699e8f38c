/*
 * Singleton window manager for the main guild screens. Its load list hands the base manager five
 * windows: guild info, member list, member chat, donation and the guild shop.
 */
using System.Collections.Generic;

using GarvaFen;

//! 公会界面的基础配置。
public class WCGGGUIGuildWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIGuildWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIGuildWndMgr _g_instance = new WCGGGUIGuildWndMgr();
    //! 全局实例。
    public static WCGGGUIGuildWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIGuildWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored. Otherwise the five windows are added in order.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndGuildInfo.instance);
        _recList.Add(WCGGGUIWndGuildMember.instance);
        _recList.Add(WCGGGUIWndGuildMemberChat.instance);
        _recList.Add(WCGGGUIWndGuildDonate.instance);
        _recList.Add(WCGGGUIWndGuildShop.instance);
    }
}
