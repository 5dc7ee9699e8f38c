/*
 * Holds public references for a stone detail panel: name, icon, random goods grid, unlock, open
 * and continue buttons, countdown texts, diamond-cost colors and a speed-item grid. LocateX moves
 * transForLocate to the anchored position configured for a slot number in posToLocationList.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GarvaFen;

/// <summary>
/// Maps a slot number to the RectTransform whose anchored position marks that slot.
/// </summary>
[Serializable]
public class WCGGGUISummonDetailPosToLocationInfo
{
    public int pos;
    public RectTransform trans;
}

public class WCGGGUIMonoSummonStoneDetai : _AALBasicUIWndMono
{
    public UnityEngine.UI.Text txtStoneName;
    public UnityEngine.UI.RawImage imgStoneIcon;
    public WCGGGUIMonoShopBoxGoodsRandomGrid monoItemGrid;
    public GameObject btnBeginUnlock;
    public UnityEngine.UI.Text txtTotalUnlockTime;

    public GameObject goUnlockingShow;
    public UnityEngine.UI.Text txtUnlockingCD;

    public GameObject btnAKeyOpen;
    public UnityEngine.UI.Text txtAKeyOpenCostNum;
    public GameObject btnOpen;
    public GameObject goPause;
    public GameObject btnContinueUnlock;
    public GameObject btnClose;

    /// <summary>
    /// Two colors, presumably chosen by whether enough diamonds are held for the cost text.
    /// </summary>
    public Color colorForDiamondEnough;
    public Color colorForDiamondNotEnough;

    public RectTransform transForLocate;
    public List<WCGGGUISummonDetailPosToLocationInfo> posToLocationList;

    public WCGGGUIMonoSummonSpeedItemGrid monoSpeedItemGrid;

    public Animation animSpeed;
    public float animSpeedDuration;

    /// <summary>
    /// Without both the target transform and the list, it returns with no change. An unmatched _pos
    /// leaves the position untouched.
    /// </summary>
    public void LocateX(int _pos)
    {
        if (transForLocate == null || posToLocationList == null)
        {
            return;
        }

        // The loop does not stop at a match, so when two entries share a pos, the later one's
        // position is the one kept.
        for (int i = 0; i < posToLocationList.Count; i++)
        {
            if (posToLocationList[i] != null && posToLocationList[i].pos == _pos)
            {
                // Copies only anchoredPosition; size and anchors of transForLocate are left as
                // they are.
                transForLocate.anchoredPosition = posToLocationList[i].trans.anchoredPosition;
            }
        }
    }
}
