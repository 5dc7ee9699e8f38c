/*
 * A hero entry of the battle bar, plus a serializable type that pairs a hero state with an isGray
 * flag. The item keeps a list of these pairs, and getStateInfo finds the pair for a given state so
 * its flag can be read. The item also references build, relive, cancel and view buttons, blood and
 * shield sliders, skill, energy and cooldown images, texts, a human cost and the graphics to gray.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each entry ties one EWCGHeroState to its isGray flag. Being serializable, lists of it can be
/// held as data on the item.
/// </summary>
[System.Serializable]
public class WCGGGUIMonoHeroStateUI
{
    public EWCGHeroState    state;
    public bool             isGray;
}

public class WCGGGUIMonoBattleGridHeroItem : WCGGGUIMonoBattleGridItem
{
    public RawImage                         imageBuild;
    public Slider                           opProcess;
    public List<WCGGGUIMonoHeroStateUI>     stateInfoList;
    public GameObject                       btnCancelBuilding;
    public GameObject                       btnRelive;
    public GameObject                       btnCancelRelive;
    public GameObject                       btnView;
    public RectTransform                    rectBloodBar;
    public Slider                           sldBloodBar;
    public Slider                           sldBlood_shield;
    public GameObject                       skillGo;
    public Image                            imgSkill;
    public Image                            imgEnergyRate;
    public Image                            imgCDProgress;
    public GameObject                       btnUseSkill;
    public Text                             txtUnlockTip;
    public Text                             txtTime;
    public GameObject                       humancost;
    public WCGGGUIMonoCommonBattleResItem   monoHumanCost;
    public GameObject                       sfx_skillready_go;
    public List<MaskableGraphic>            heroGrayImgList;

    /// <summary>
    /// Scans the list in order and returns the first entry whose state matches, or null when none
    /// does. If two entries share a state, the later one is never returned: with entries [A, B,
    /// B2], where B2 also has state B, asking for B returns the second entry. A null stateInfoList
    /// throws NullReferenceException at .Count.
    /// </summary>
    public WCGGGUIMonoHeroStateUI           getStateInfo(EWCGHeroState _state)
    {
        for(int a = 0; a < stateInfoList.Count; a++)
        {
            if(stateInfoList[a].state == _state)
            {
                return stateInfoList[a];
            }
        }
        return null;
    }
}
