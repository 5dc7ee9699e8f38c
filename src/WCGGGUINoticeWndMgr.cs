/*
 * Gives the base manager only the WCGG notice window and passes true to the base. The
 * before-notice manager lists the WCGP notice window and passes false.
 */
using GarvaFen;

public class WCGGGUINoticeWndMgr : _AALUIWndMgr
{
	
	protected WCGGGUINoticeWndMgr() : base(true)
	{

	}
	public static WCGGGUINoticeWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUINoticeWndMgr();
			return _g_instance;
		}
	}

	private static WCGGGUINoticeWndMgr _g_instance = new WCGGGUINoticeWndMgr();
	
	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		if (null == _recList)
			return;
		_recList.Add(WCGGGUIWndNotice.instance);
	}
}
