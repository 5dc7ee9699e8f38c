/*
 * Hands the base manager a one-entry list with the live window, and keeps one manager that is
 * built on the first read of instance.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUILiveWndMgr : _AALUIWndMgr
{
    private static WCGGGUILiveWndMgr _g_instance = null;

    public WCGGGUILiveWndMgr()
        : base(true)
    {

    }

    public static WCGGGUILiveWndMgr instance
    {
        get
        {
            // Nothing is built until instance is first read.
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUILiveWndMgr();
            }
            return _g_instance;
        }
    }

    protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
    {
        if (null == _recList)
            return;
        _recList.Add(WCGGGUIWndLive.instance);
    }
}
