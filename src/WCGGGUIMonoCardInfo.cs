/*
 * A card information window plus two serializable helper types. WCGGGUIMonoResData pairs a
 * currency with the resource item that shows it. WCGGGUIMonoCardInfoItemStateInfo pairs a card
 * item state with objects to enable and graphics to gray. The window references the base actor
 * item, texts, active skill and building parts, detail tabs, property and talent grids, chip
 * progress, upgrade-queue controls and card-up progress, and getCardItemStateInfo returns the
 * state entry for a given state.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Links one EWCGCurrency to the resource item that shows it; monoResDataList holds these pairs.
/// </summary>
[System.Serializable]
public class WCGGGUIMonoResData
{
    public EWCGCurrency resType;
    public WCGGGUIMonoCommonBattleResItem monoResItem;
}

/// <summary>
/// For one EWCGCradItemState, enableGo lists the objects and grayList the graphics tied to that
/// state.
/// </summary>
[System.Serializable]
public class WCGGGUIMonoCardInfoItemStateInfo
{
    public EWCGCradItemState state;
    public List<GameObject> enableGo;
    public List<MaskableGraphic> grayList;
}

public class WCGGGUIMonoCardInfo : GarvaFen._AALBasicUIWndMono
{
    public static  string assetPath
    {
        get
        {
            return "gui/game_gui";
        }
    }
    public static  string objName
    {
        get
        {
            return "win_card_info";
        }
    }

    public GameObject btnClose;
    public GameObject btnViewMore;
    public WCGGGUIMonoBaseActorItem monoBaseActorItem;
    public Text txtName;
    public Text txtType;
    public Text txtQuality;
    public Text txtRace;
    public Text txtCardInfoLocation;
    public Text txtDesc;
    public GameObject activeSkill;
    public Image imgActiveSkill;
    public Text txtActiveSkill;
    public GameObject btnActiveSkill;
    public GameObject building;
    public WCGGGUIMonoCommonActorItem monoBuildItem;
    public Text txtBuildingName;
    public GameObject btnBuilding;
    public List<WCGGGUIMonoCardInfoTabItem> detailTabMonoList;
    public WCGGGUIMonoCardPropertyGrid monoPropertyGrid;
    public WCGGGUIMonoCardTalentGrid monoTalentGrid;
    public List<WCGGGUIMonoResData> monoResDataList;
    public RectTransform sldHideCtrl;
    public Slider sldChipProgress;
    public Text txtChipProgress;

    public RectTransform rectAddChipButton;
    public Text txtLeftUseTimes;
    public GameObject btnCombineCard;

    public GameObject btnLeft;
    public GameObject btnRight;

    public GameObject addUpQueueBtn;

    public GameObject UpQueueDetailBtn;
    public Text cardUpQueueNum;

    public GameObject btnUpgradeCrad;

    public RawImage cardInfoBg;

    public GameObject speedUpBtn;
    public Text onCardUpTimeText;
    public Slider onCardUpSlider;
    public Text levelText;
    public List<WCGGGUIMonoCardInfoItemStateInfo>       cardStateInfoList;

    public Image                resImage;
    public Text                 priceText;

    /// <summary>
    /// This works like the hero item's getStateInfo: it returns the first entry whose state
    /// matches, or null. Entries after the first with the same state are never reached. For
    /// example, with entries for states X and Y, asking for Z returns null, so check for null
    /// before reading enableGo or grayList. A null cardStateInfoList throws NullReferenceException.
    /// </summary>
    public  WCGGGUIMonoCardInfoItemStateInfo    getCardItemStateInfo(EWCGCradItemState _state)
    {
        for (int i = 0; i < cardStateInfoList.Count; i++)
        {
            if (cardStateInfoList[i].state == _state)
            {
                return cardStateInfoList[i];
            }
        }
        return null;
    }
}
