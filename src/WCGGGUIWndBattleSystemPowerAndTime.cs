using System;
using UnityEngine;
using GarvaFen;

/// <summary>
/// 系统时间与电量
/// Shows the device's clock and battery level; the top bar refreshes it every second.
/// </summary>
public class WCGGGUIWndBattleSystemPowerAndTime : _ATALBasicUISubWnd<WCGGGUIMonoBattleSystemPowerAndTime>
{
    public WCGGGUIWndBattleSystemPowerAndTime(WCGGGUIMonoBattleSystemPowerAndTime _wnd)
        : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
        UpdateSystemTimeAndPower();
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onWndInitDone()
    {
    }

    /// <summary>
    /// 刷新系统时间与电量
    /// A device that reports no battery level (below zero) shows a full bar.
    /// </summary>
    public void UpdateSystemTimeAndPower()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.txtSystemTime, DateTime.Now.ToString("HH:mm"));

        float level = SystemInfo.batteryLevel;
        if (level < 0f)
        {
            level = 1f;
        }
        int percent = Mathf.RoundToInt(level * 100f);
        ALUGUICommon.setLabelTxt(wnd.txtPower, percent + "%");

        if (null == wnd.imgPower)
        {
            return;
        }
        wnd.imgPower.fillAmount = level;

        if (null == wnd.powerStepList)
        {
            return;
        }
        for (int i = 0; i < wnd.powerStepList.Count; i++)
        {
            if (null != wnd.powerStepList[i] && wnd.powerStepList[i].isInRange(percent))
            {
                wnd.imgPower.color = wnd.powerStepList[i].showColor;
                break;
            }
        }
    }
}
