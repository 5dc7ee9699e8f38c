/*
 * Gives the base manager the qualifying screen and the center tips window, and exposes one manager
 * created by the static initializer.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIQualifyingWndMgr : _AALUIWndMgr
{
	
	protected WCGGGUIQualifyingWndMgr() : base(true)
	{

	}

	public static WCGGGUIQualifyingWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUIQualifyingWndMgr();
			return _g_instance;
		}
	}
	
	private static WCGGGUIQualifyingWndMgr _g_instance = new WCGGGUIQualifyingWndMgr();

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		if (null == _recList)
			return;
		_recList.Add(WCGGGUIWndQualifying.instance);            // 排位界面
		// The same center tips entry also appears in the main, team, friend and several other
		// managers' lists.
		_recList.Add(WCGGGUIWndCenterTips.instance);		    // 主屏幕中央提示
	}
}  
