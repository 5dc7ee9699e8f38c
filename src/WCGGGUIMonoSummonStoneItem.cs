/*
 * Holds public references for one stone slot: icon, name, unlock time, countdown text, progress
 * image, one-key-open cost and click button.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GarvaFen;

/// <summary>
/// Pairs an EWCGSummonStoneState with the objects to show in that state.
/// </summary>
[Serializable]
public class SummonStoneStateShowInfo
{
    public EWCGSummonStoneState state;
    public List<GameObject> goShowList;
}

public class WCGGGUIMonoSummonStoneItem : _AALBasicUIWndMono
{
    public UnityEngine.UI.RawImage imgIcon;
    public UnityEngine.UI.Text txtName;

    public UnityEngine.UI.Text txtTotalUnlockTime;

    public UnityEngine.UI.Text txtUnlockingCD;
    public UnityEngine.UI.Image imgUnlockingPro;

    public UnityEngine.UI.Text txtAKeyOpenCostNum;

    public GameObject btnClick;

    /// <summary>
    /// One entry per state.
    /// </summary>
    public List<SummonStoneStateShowInfo> stateToGoListInfoList;
}
