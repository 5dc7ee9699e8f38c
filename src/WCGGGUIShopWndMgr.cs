/*
 * Gives the base manager the shop window and its daily, gem and rune shop bars; the single manager
 * is built on the first read of instance.
 */
using GarvaFen;

public class WCGGGUIShopWndMgr : _AALUIWndMgr
{
	private static WCGGGUIShopWndMgr _g_instance = null;

	public WCGGGUIShopWndMgr()
		: base(true)
	{

	}

	public static WCGGGUIShopWndMgr instance
	{
		get
		{
			if (null == _g_instance)
			{
				_g_instance = new WCGGGUIShopWndMgr();
			}
			return _g_instance;
		}
	}

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		// With a null list the method returns without adding.
		if (null == _recList)
			return;
		_recList.Add(WCGGGUIWndShop.instance);//商店
		_recList.Add(WCGGGUIWndDailyShopBar.instance);//日常商店
		_recList.Add(WCGGGUIWndGemShopBar.instance);//宝石商店
		_recList.Add(WCGGGUIWndRuneShopBar.instance);//符石商店
	}
}
