/*
 * Gives the base manager a list with only the PVE fight window, behind a manager created on first
 * access.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIPVEWndMgr : _AALUIWndMgr
{
	private static WCGGGUIPVEWndMgr _g_instance = null;

	public WCGGGUIPVEWndMgr()
		: base(true)
	{

	}

	public static WCGGGUIPVEWndMgr instance
	{
		get
		{
			if (null == _g_instance)
			{
				_g_instance = new WCGGGUIPVEWndMgr();
			}
			return _g_instance;
		}
	}

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		// Returns early when no list is given.
		if (null == _recList)
			return;

		_recList.Add(WCGGGUIWndPVEFight.instance);
	}
}
