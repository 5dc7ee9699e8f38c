/*
 * Inspector bindings for a creeps point detail panel: a close button, name, icon, refresh time and
 * interval, beat reward and special rule texts.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoDungeonCreepsDetail : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnClose;
    public Text txtName;
    public Image icon;
    public Text txtRefreshTime;
    public Text txtRefreshInterval;
    public Text txtBeatReward;
    public Text txtSpecialRule;
}
