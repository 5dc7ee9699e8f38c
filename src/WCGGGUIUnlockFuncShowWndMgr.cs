/*
 * A singleton window manager whose load list contains only the unlock-function show window and
 * ignores a null list; the getter recreates the static instance when it is null.
 */
using GarvaFen;

public class WCGGGUIUnlockFuncShowWndMgr : _AALUIWndMgr {
    protected WCGGGUIUnlockFuncShowWndMgr():base(false) {}

    private static WCGGGUIUnlockFuncShowWndMgr _g_instance = new WCGGGUIUnlockFuncShowWndMgr();
    public static WCGGGUIUnlockFuncShowWndMgr instance { get {
            if (_g_instance == null) {
                _g_instance = new WCGGGUIUnlockFuncShowWndMgr();
            }

            return _g_instance;
        } }

    protected override void _getLoadObjList( System.Collections.Generic.List<_AALBasicLoadObj> _recList ) {
        if (_recList == null) return;

        _recList.Add(WCGGGUIWndUnlockFuncShow.instance);
    }
}
