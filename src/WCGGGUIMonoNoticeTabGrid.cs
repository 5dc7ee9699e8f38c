/*
 * Pairs a notice tab container with its tab, a common toggle plus a name text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoNoticeTabGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoNoticeTabItem> {
}

public class WCGGGUIMonoNoticeTabItem : WCGGGUIMonoCommonToggle {
    public Text txtTabName;
}
