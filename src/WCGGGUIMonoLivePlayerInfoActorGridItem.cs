/*
 * Actor grid item whose two fields are serialized scene references.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoLivePlayerInfoActorGridItem  : _TALUGUIMonoGridItem {
	//英雄icon
    public RawImage imgArms;
    //英雄等级
    public Text levelText;
}
