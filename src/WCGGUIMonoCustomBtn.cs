/*
 * Button whose click passes its serialized WCGGUIMonoCustomBtnData to WCGCustomBtnMgr, which calls
 * its one registered handler. The data names a custom window by asset path and object name and
 * carries three behaviour flags.
 */
using UnityEngine;
using GarvaFen;
using System;
using UnityEngine.UI;

[Serializable]
public class WCGGUIMonoCustomBtnData
{
    public string customWndAssetPath;
    public string customWndObjName;

    public bool CanNotRollBackQuit; // 是否不可回退
    public bool NeedAutoRemove; // 是否自动清除按钮
    public bool IsDoLastNodeEnter; // 是否执行上个节点的进入行为
}
/// <summary>
/// 按钮
/// </summary>
public class WCGGUIMonoCustomBtn : _AALBasicUIWndMono
{
    public GameObject Btn;
    public WCGGUIMonoCustomBtnData data;

    #region wnd logic
    void Start()
    {
        // The click handler is attached in Start, so clicks made before Start has run do not reach
        // the manager.
        ALUGUICommon.combineBtnClick(Btn, this._onClickBtn);
    }

    #endregion

    #region local event handler
    protected void _onClickBtn(GameObject _go)
    {
        WCGSingleton<WCGCustomBtnMgr>.instance.OnBtnClick(data);
    }
    #endregion
}
