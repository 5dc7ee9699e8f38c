/*
 * A tag item with a select button, an icon, two farmer object lists (one for the tip-up case), a
 * level text, an HP image and a tip-up node. The tag grid uses this type for both its big and its
 * small tag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class WCGGGUIMonoCommonBattleTagItem : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnSelect;
    public RawImage rImgIcon;
    public System.Collections.Generic.List<GameObject> imgFarmers;
    public System.Collections.Generic.List<GameObject> imgFarmersTipUp;
    public Text txtLv;
    public Image imgHp;
    public GameObject nodeTipUp;
}
