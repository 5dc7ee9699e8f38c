/*
 * Card base info window holding actor and hero displays, name, level, type, quality, race,
 * location and description texts, a level-max marker and the property grid.
 */
using GarvaFen;
using LitJson;

using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCardBaseInfo : _AALBasicUIWndMono
{
    public WCGGGUIMonoCommonActorItem monoCommonActor;
    public WCGGGUIMonoCommonActorItem monoCommonHero;

    public Text txtName;
    public Text txtLevel;
    public GameObject goLevelMax;
    public Text txtType;
    public Text txtQuality;
    public Text txtRace;

    public Text txtCardInfoLocation;

    //卡牌描述对象
    public Text txtDesc;

    public WCGGGUIMonoCardPropertyGrid monoPropertyGrid;
}
