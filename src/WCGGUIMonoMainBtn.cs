/*
 * Main screen entry button. A click sends the target view type, and whether that view's entry
 * condition must be checked, to WCGMainBtnMgr, whose registered handler acts on them.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

/// <summary>
/// 主界面入口按钮
/// </summary>
public class WCGGUIMonoMainBtn : _AALBasicUIWndMono
{
    public EWCGUIViewType GoToViewType; // 要打开的界面
    public bool IsNeedJudgeViewEnterEnable; // 是否需要检测界面开启条件
    public GameObject Btn;

    #region wnd logic
    void Start()
    {
        ALUGUICommon.combineBtnClick(Btn, this._onClickBtn);
    }

    #endregion

    #region local event handler
    protected void _onClickBtn(GameObject _go)
    {
        WCGSingleton<WCGMainBtnMgr>.instance.OnBtnClick(this.GoToViewType, this.IsNeedJudgeViewEnterEnable);
    }
    #endregion
}
