using System.Collections.Generic;

/// <summary>
/// 通用界面管理
/// Keeps one WCGGGUIWndCustom per prefab (asset path and object name): showWnd loads it the first
/// time and shows it once loaded; hideWnd hides it, or discards it when its mono asks to be
/// deleted when its queue node quits.
/// </summary>
public class WCGGGUICustomWndMgr
{
    private static WCGGGUICustomWndMgr _g_instance = new WCGGGUICustomWndMgr();
    public static WCGGGUICustomWndMgr instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUICustomWndMgr();
            }
            return _g_instance;
        }
    }

    private List<WCGGGUIWndCustom> _m_lWndList = new List<WCGGGUIWndCustom>();

    protected WCGGGUICustomWndMgr()
    {
    }

    public WCGGGUIWndCustom showWnd(string _assetPath, string _objName)
    {
        WCGGGUIWndCustom wndCustom = null;
        for (int i = 0; i < _m_lWndList.Count; i++)
        {
            if (_m_lWndList[i].assetPath == _assetPath && _m_lWndList[i].objName == _objName)
            {
                wndCustom = _m_lWndList[i];
                break;
            }
        }

        if (null == wndCustom)
        {
            wndCustom = new WCGGGUIWndCustom(_assetPath, _objName);
            _m_lWndList.Add(wndCustom);
        }

        // load runs the delegate at once when the window is already loaded.
        wndCustom.load(wndCustom.showWnd);
        return wndCustom;
    }

    public void hideWnd(WCGGGUIWndCustom _wnd)
    {
        if (null == _wnd)
        {
            return;
        }

        if (null != _wnd.wnd && _wnd.wnd.needDeleteWhenQuitNode)
        {
            _m_lWndList.Remove(_wnd);
            _wnd.discard();
            return;
        }

        _wnd.hideWnd();
    }
}
