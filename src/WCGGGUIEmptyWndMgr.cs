/*
 * A manager with no windows: its list override adds nothing, so the base manager gets the list
 * back unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIEmptyWndMgr : _AALUIWndMgr
{
	protected WCGGGUIEmptyWndMgr() : base(true)
	{

	}
	public static WCGGGUIEmptyWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUIEmptyWndMgr();
			return _g_instance;
		}
	}
	
	/// <summary>
	/// Built by the initializer, as in most managers here.
	/// </summary>
	private static WCGGGUIEmptyWndMgr _g_instance = new WCGGGUIEmptyWndMgr();

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		if (null == _recList)
			return;
	}
}
