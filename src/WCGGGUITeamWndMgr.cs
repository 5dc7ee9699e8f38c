/*
 * Gives the base manager the team window and center tips, behind one manager created by the static
 * initializer.
 */
using GarvaFen;

public class WCGGGUITeamWndMgr : _AALUIWndMgr
{
	protected WCGGGUITeamWndMgr() : base(true)
	{

	}
	public static WCGGGUITeamWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUITeamWndMgr();
			return _g_instance;
		}
	}
	private static WCGGGUITeamWndMgr _g_instance = new WCGGGUITeamWndMgr();
	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		// A null list means no entries are added.
		if (null == _recList)
			return;
		
		_recList.Add(WCGGGUIWndTeam.instance);
		_recList.Add(WCGGGUIWndCenterTips.instance);	// 主屏幕中央提示
	}
}
