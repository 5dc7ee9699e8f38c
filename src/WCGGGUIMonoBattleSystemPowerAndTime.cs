using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// System time and battery readout of the top bars. The battery bar takes the colour of the step
/// whose range holds the battery percent.
/// </summary>
public class WCGGGUIMonoBattleSystemPowerAndTime : _AALBasicUIWndMono
{
    public Text txtSystemTime;
    public Image imgPower;
    public Text txtPower;
    public List<WCGGGUISystemPowerStepInfo> powerStepList;
}
