/*
 * Singleton window manager for the bag screen. Its load-list hook hands the base manager five
 * windows: the bag itself, the currency and detail bars, and the sell and use pop-ups.
 */
using System.Collections.Generic;

using GarvaFen;

//! 背包界面的基础配置。
public class WCGGGUIBagWndMgr
    : _AALUIWndMgr
{
    //! 构造函数。
    protected WCGGGUIBagWndMgr()
        : base(false)
    {
    }
    // 全局实例。
    private static WCGGGUIBagWndMgr _g_instance = new WCGGGUIBagWndMgr();
    //! 全局实例。
    public static WCGGGUIBagWndMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIBagWndMgr();
            }
            return _g_instance;
        }
    }

    //! 需要读取的UI界面对象。
    protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
    {
        // A null list is ignored. The currency bar window is also listed by the dummy shop
        // manager.
        if (_recList == null) return;
        _recList.Add(WCGGGUIWndBag.instance);
        _recList.Add(WCGGGUIWndBagCurrencyBar.instance);
        _recList.Add(WCGGGUIWndBagDetailBar.instance);
        _recList.Add(WCGGGUIWndBagPopSellItem.instance);
        _recList.Add(WCGGGUIWndBagPopUseItem.instance);
    }
}
