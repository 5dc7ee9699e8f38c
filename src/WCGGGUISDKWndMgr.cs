/*
 * Gives the base manager only the center tips window, and keeps one manager created on first
 * access.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUISDKWndMgr : _AALUIWndMgr
{
	private static WCGGGUISDKWndMgr _g_instance = null;

	public WCGGGUISDKWndMgr()
		: base(true)
	{

	}

	public static WCGGGUISDKWndMgr instance
	{
		get
		{
			// Built on the first read.
			if (null == _g_instance)
			{
				_g_instance = new WCGGGUISDKWndMgr();
			}
			return _g_instance;
		}
	}

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		if (null == _recList)
			return;
		//添加子窗口
		_recList.Add(WCGGGUIWndCenterTips.instance);
	}
}
