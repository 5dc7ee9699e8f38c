/*
 * Singleton window manager for choosing a card to donate. Its load list holds only the
 * donate-select-card window, which the guild addition manager also lists.
 */
using System.Collections.Generic;

using GarvaFen;

//! 捐赠卡牌选择界面的基础配置。
public class WCGGGUIDonateSelectCardWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIDonateSelectCardWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIDonateSelectCardWndMgr _g_instance = new WCGGGUIDonateSelectCardWndMgr();
    //! 全局实例。
    public static WCGGGUIDonateSelectCardWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIDonateSelectCardWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is skipped without adding the window.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndDonateSelectCard.instance);
    }
}
