using UnityEngine;
using GarvaFen;

/// <summary>
/// 通用界面
/// A window whose prefab is named by its caller (an asset path and an object name) instead of by
/// its mono, for the windows that scripts and start-up ads open through WCGGGUICustomWndMgr.
/// </summary>
public class WCGGGUIWndCustom : _AWCGGGUIBasicWnd<WCGGGUIMonoCustom>
{
    private string _m_sAssetPath;
    private string _m_sObjName;

    public WCGGGUIWndCustom(string _assetPath, string _objName)
        : base(EALUIWndLayer.NORMAL)
    {
        _m_sAssetPath = _assetPath;
        _m_sObjName = _objName;
    }

    public string assetPath { get { return _m_sAssetPath; } }
    public string objName { get { return _m_sObjName; } }

    protected override string _monoAssetPath { get { return _m_sAssetPath; } }
    protected override string _monoObjName { get { return _m_sObjName; } }
    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override void _onShowWnd()
    {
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
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.backBtn, _onClickBackBtn);
    }

    /// <summary>
    /// 返回按钮: leaves the queue node that opened this window.
    /// </summary>
    private void _onClickBackBtn(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
}
