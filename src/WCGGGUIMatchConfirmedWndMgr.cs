/*
 * Gives the base manager the center tips and match-to-be-confirmed windows; the manager itself is
 * built the first time instance is read.
 */
using GarvaFen;

public class WCGGGUIMatchConfirmedWndMgr : _AALUIWndMgr
{
    private static WCGGGUIMatchConfirmedWndMgr _g_instance = null;

    public WCGGGUIMatchConfirmedWndMgr()
        : base(true)
    {

    }

    public static WCGGGUIMatchConfirmedWndMgr instance
    {
        get
        {
            // Only the first read finds null and constructs the manager; later reads reuse it.
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIMatchConfirmedWndMgr();
            }
            return _g_instance;
        }
    }

    protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
    {
        if (null == _recList)
            return;
        _recList.Add(WCGGGUIWndCenterTips.instance);
        _recList.Add(WCGGGUIWndMatchToBeConfirmed.instance);
    }
}
