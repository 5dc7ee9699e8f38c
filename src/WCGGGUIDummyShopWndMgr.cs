/*
 * Singleton window manager for the dummy shop. Its load list holds three windows: the shop, the
 * currency bar it shares with the bag manager, and the guide shop bar.
 */
using System.Collections.Generic;

using GarvaFen;

//! 假商城界面的基础配置。
public class WCGGGUIDummyShopWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIDummyShopWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIDummyShopWndMgr _g_instance = new WCGGGUIDummyShopWndMgr();
    //! 全局实例。
    public static WCGGGUIDummyShopWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIDummyShopWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored without adding any window.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndDummyShop.instance);
        _recList.Add(WCGGGUIWndBagCurrencyBar.instance);
        _recList.Add(WCGGGUIWndGuideShopBar.instance);
    }
}
