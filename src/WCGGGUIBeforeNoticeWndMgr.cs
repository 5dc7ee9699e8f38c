/*
 * Gives its base manager a list holding only the WCGP notice window, and exposes one shared
 * manager that passes false to its base.
 */
using GarvaFen;

public class WCGGGUIBeforeNoticeWndMgr : _AALUIWndMgr
{
	protected WCGGGUIBeforeNoticeWndMgr() : base(false)
	{

	}

	public static WCGGGUIBeforeNoticeWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUIBeforeNoticeWndMgr();
			return _g_instance;
		}
	}
    
	private static WCGGGUIBeforeNoticeWndMgr _g_instance = new WCGGGUIBeforeNoticeWndMgr();

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		// On a null list nothing is added.
		if (null == _recList)
			return;
		_recList.Add(WCGPGUIWndNotice.instance);
	}
}
