/*
 * A singleton window manager whose load list holds only the PVE fight window; the instance is
 * built with the class, and the getter recreates it only if it is null.
 */
using GarvaFen;

public class WCGGGUIPVEFightWndMgr : _AALUIWndMgr {
    protected WCGGGUIPVEFightWndMgr():base(false) {}

    private static WCGGGUIPVEFightWndMgr _g_instance = new WCGGGUIPVEFightWndMgr();
    public static WCGGGUIPVEFightWndMgr instance { get {
            if (_g_instance == null) {
                _g_instance = new WCGGGUIPVEFightWndMgr();
            }

            return _g_instance;
        } }

    protected override void _getLoadObjList( System.Collections.Generic.List<_AALBasicLoadObj> _recList ) {
        if (_recList == null) return;

        _recList.Add(WCGGGUIWndPVEFight.instance);
    }
}
