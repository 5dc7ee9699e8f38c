/*
 * Percent band with a colour; isInRange excludes the minimum and includes the maximum, so a 30 to
 * 60 band accepts 60 but not 30.
 */
using System;
using LitJson;
using UnityEngine;

/// <summary>
/// 不同步骤 对应的进度条颜色
/// </summary>
[Serializable]
public class WCGGGUISystemPowerStepInfo
{
    //阶段最小值
    public int stepMinPercent;
    //阶段最大值
    public int stepMaxPercent;
    //每个阶段底色
    public Color showColor;

    public bool isInRange(int _percent)
    {
        return _percent<=this.stepMaxPercent && _percent > this.stepMinPercent;
    }
}
