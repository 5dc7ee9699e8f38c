/*
 * A singleton window manager for the random cards team screen, listing the team, ready, member,
 * card select and match map windows. WCGGGUISceneRandomCardsTeam loads this group when entering
 * its scene and discards it when quitting.
 */
using GarvaFen;

public class WCGGGUIRandomCardsTeamWndMgr : _AALUIWndMgr {
    protected WCGGGUIRandomCardsTeamWndMgr() : base(false) { }

    private static WCGGGUIRandomCardsTeamWndMgr _g_instance = new WCGGGUIRandomCardsTeamWndMgr();
    public static WCGGGUIRandomCardsTeamWndMgr instance {
        get {
            if (_g_instance == null) {
                _g_instance = new WCGGGUIRandomCardsTeamWndMgr();
            }

            return _g_instance;
        }
    }

    protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList) {
        // A null list is ignored.
        if (_recList == null) return;

        _recList.Add(WCGGGUIWndRandomCardsTeam.instance);
        _recList.Add(WCGGGUIWndRandomCardsTeamReady.instance);
        _recList.Add(WCGGGUIWndRandomCardsTeamMember.instance);
        _recList.Add(WCGGGUIWndRandomCardsSelect.instance);
        _recList.Add(WCGGGUIWndMatchMap.instance);
    }
}
