/*
 * Gives the base manager the main screen windows: the main view, email, center tips and the top,
 * left and right bars. It keeps one shared manager.
 */
using GarvaFen;

public class WCGGGUIMainWndMgr : _AALUIWndMgr
{
	protected WCGGGUIMainWndMgr() : base(true)
	{

	}
	public static WCGGGUIMainWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUIMainWndMgr();
			return _g_instance;
		}
	}

	/// <summary>
	/// Set by the initializer; the getter's null check only creates an object if this field is
	/// null.
	/// </summary>
	private static WCGGGUIMainWndMgr _g_instance = new WCGGGUIMainWndMgr();

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		if (null == _recList)
			return;
		_recList.Add(WCGGGUIWndMain.instance);
		_recList.Add(WCGGGUIWndEmail.instance);
		_recList.Add(WCGGGUIWndCenterTips.instance);	// 主屏幕中央提示
		_recList.Add(WCGGGUIWndMainTopBar.instance);
		_recList.Add(WCGGGUIWndMainLeftBar.instance);
		_recList.Add(WCGGGUIWndMainRightBar.instance);
	}
}
