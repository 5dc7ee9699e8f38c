/*
 * Gives the base manager a one-entry list holding the match window, and keeps one manager created
 * by the static initializer.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIMatchWndMgr : _AALUIWndMgr
{
	protected WCGGGUIMatchWndMgr()
		: base(true)
	{

	}
	public static WCGGGUIMatchWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUIMatchWndMgr();
			return _g_instance;
		}
	}

	private static WCGGGUIMatchWndMgr _g_instance = new WCGGGUIMatchWndMgr();

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		// A null list leaves nothing to fill.
		if (null == _recList)
			return;
        _recList.Add(WCGGGUIWndMatch.instance);//匹配界面
	}
}
