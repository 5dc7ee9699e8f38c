/*
 * A text label between a left and a right button, with no logic of its own.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoSwitchButton : _AALBasicUIWndMono
{
    public Text txtContent;                         // 显示的内容 
    public GameObject btnLeft;                      // 左边的按钮
    public GameObject btnRight;                     // 右边的按钮
};
