/*
 * A singleton window manager that lists the guild, guild join, guild create and guild search
 * window instances as the objects to load. The static instance is created with the class, and the
 * getter rebuilds it only if it is null.
 */
using GarvaFen;

public class WCGGGUIJoinGuildWndMgr : _AALUIWndMgr {
    protected WCGGGUIJoinGuildWndMgr():base(false) {}

    private static WCGGGUIJoinGuildWndMgr _g_instance = new WCGGGUIJoinGuildWndMgr();
    public static WCGGGUIJoinGuildWndMgr instance { get {
            if (_g_instance == null) {
                _g_instance = new WCGGGUIJoinGuildWndMgr();
            }

            return _g_instance;
        } }

    protected override void _getLoadObjList( System.Collections.Generic.List<_AALBasicLoadObj> _recList ) {
        if (_recList == null) return;

        _recList.Add(WCGGGUIWndGuild.instance);
        _recList.Add(WCGGGUIWndGuildJoin.instance);
        _recList.Add(WCGGGUIWndGuildCreate.instance);
        _recList.Add(WCGGGUIWndGuildSearch.instance);
    }
}
