/*
 * Gives the base manager only the WCGP reconnecting window; the manager passes false to its base
 * and is created by the static initializer.
 */
using System.Collections.Generic;
using GarvaFen;


public class WCGGGUIReconnectingWndMgr : _AALUIWndMgr
{	
	protected WCGGGUIReconnectingWndMgr() : base(false)
	{

	}

	public static WCGGGUIReconnectingWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUIReconnectingWndMgr();
			return _g_instance;
		}
	}
	
	private static WCGGGUIReconnectingWndMgr _g_instance = new WCGGGUIReconnectingWndMgr();

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		// A null list is ignored.
		if (null == _recList)
			return;

		_recList.Add(WCGPGUIWndReconnecting.instance);
	}
}
