using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
/// <summary>
/// 弹出提示信息框
/// </summary>

public class WCGGGUIMonoCenterTipsTxtInfo : _AALBasicUIWndMono {

    /// <summary>
    /// Shown for disableTime seconds before hiding.
    /// </summary>
    public Animation anim;

    //显示的文字
    public Text text;

	//停留时间
	public float disableTime;
}
