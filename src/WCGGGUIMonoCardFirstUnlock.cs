/*
 * Holds the references for the card first-unlock window and two quality-to-animation tables, one
 * for heroes and one for other actors. getQualityAnimName reads an animation name from one of
 * these tables.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One table row pairing a quality with an animation name; it is Serializable so lists of it can be
/// stored in the inspector.
/// </summary>
[System.Serializable]
public class WCGGUICardQualityAnimData
{
    public EWCGQuality quality;
    public string animName;
}

public class WCGGGUIMonoCardFirstUnlock : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnClose;
    public Text txtTitle;
    public Transform actorBodyPos;
    public int actor_body_order_in_layer;
    public Animation anim;

    public float show_card_time;

    public Text txtCardDesc;

    public List<Graphic> qualifyColorList;

    public List<WCGGUICardQualityAnimData> actorQualityAnimList;
    public List<WCGGUICardQualityAnimData> heroQualityAnimList;

    public string getQualityAnimName(EWCGActorType _actorType, EWCGQuality _quality)
    {
        // Only HERO reads the hero table; every other actor type uses actorQualityAnimList.
        if (_actorType == EWCGActorType.HERO)
        {
            return _getQualityAnimName(heroQualityAnimList, _quality);
        }
        return _getQualityAnimName(actorQualityAnimList, _quality);
    }

    string _getQualityAnimName(List<WCGGUICardQualityAnimData> _dataList, EWCGQuality _quality)
    {
        if (_dataList == null)
        {
            return string.Empty;
        }
        WCGGUICardQualityAnimData _data = null;
        // Scans in order and returns the first row whose quality matches, skipping null rows. For
        // example, two rows for the same quality return the earlier row's name, and a null list or
        // no match gives string.Empty.
        for (int i = 0; i < _dataList.Count; i++)
        {
            _data = _dataList[i];
            if (_data == null)
            {
                continue;
            }
            if (_data.quality == _quality)
            {
                return _data.animName;
            }
        }
        return string.Empty;
    }
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_card_first_unlock"; }
    }
}
