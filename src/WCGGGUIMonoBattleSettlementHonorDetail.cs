/*
 * Honor detail grid item offering a sprite Image, a RawImage texture and description text.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBattleSettlementHonorDetail : _TALUGUIMonoGridItem
{
    public Image sprite;
    public RawImage texture;//仅适用于体现宝箱，加载时采用temp_icon表配的Id
    public Text honorDesc;
}
