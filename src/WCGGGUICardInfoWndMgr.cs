/*
 * Puts the card info window and the card, building, hero skill and property detail windows into
 * the list its base manager works through. It exposes one shared manager that passes false to its
 * base.
 */
using GarvaFen;

public class WCGGGUICardInfoWndMgr : _AALUIWndMgr
{
	protected WCGGGUICardInfoWndMgr() : base(false)
	{

	}

	public static WCGGGUICardInfoWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUICardInfoWndMgr();
			return _g_instance;
		}
	}
    
	/// <summary>
	/// Set by the initializer; instance builds a new object only if this field is null.
	/// </summary>
	private static WCGGGUICardInfoWndMgr _g_instance = new WCGGGUICardInfoWndMgr();

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		if (null == _recList)
			return;

		_recList.Add(WCGGGUIWndCardInfo.instance);	
		_recList.Add(WCGGGUIWndCardDetail.instance);
		_recList.Add(WCGGGUIWndBuildingDetail.instance);
		_recList.Add(WCGGGUIWndHeroSkillDetail.instance);
		_recList.Add(WCGGGUIWndCardPropertyDetail.instance);
	}
}
