/*
 * Singleton window manager for the box shop. Its load list contains only WCGGGUIWndBoxShop, which
 * the box shop addition scene loads and discards through it.
 */
using GarvaFen;
using System.Collections.Generic;

///<summary>宝箱商店界面类wnd mgr</summary>
public class WCGGGUIBoxShopWndMgr : _AALUIWndMgr
{
	protected WCGGGUIBoxShopWndMgr()
        : base(false)
    {
    }

    public static WCGGGUIBoxShopWndMgr instance
    {
        get
        {
            if (null == _g_instance)
            {
                // Creates the instance only if the static initializer's value is null.
                _g_instance = new WCGGGUIBoxShopWndMgr();
            }
            return _g_instance;
        }
    }

    #region Function

    protected override void _getLoadObjList(List<GarvaFen._AALBasicLoadObj> _recList)
    {
        if (null == _recList)
        {
            // A null list adds nothing.
            return;
        }

        _recList.Add(WCGGGUIWndBoxShop.instance);
    }

    #endregion

    #region API Function

    #endregion

    #region
    private static WCGGGUIBoxShopWndMgr _g_instance = new WCGGGUIBoxShopWndMgr();
    #endregion
}
