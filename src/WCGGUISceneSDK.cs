/*
 * SDK UI scene. Entering loads the SDK window objects as one counted step that marks the scene
 * inited, and init shows the center tips. The scene also holds a view type that enterView changes
 * only when the new type differs, refreshing the view after each change.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using System.Xml.Serialization;

public class WCGGUISceneSDK
    : _ATWCGBasicUIScene<WCGGUISceneSDK>
{
    /// <summary>
    /// Holds the enum's default value until enterView changes it.
    /// </summary>
    private EWCGSDKViewType _m_eViewType;
    // override
    public WCGGUISceneSDK()
    {

    }
    protected override void _onEnterScene()
    {
        ALStepCounter _tLoadCounter = new ALStepCounter();
        _tLoadCounter.resetStepInfo();
        _tLoadCounter.chgTotalStepCount(1);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        WCGGGUISDKWndMgr.instance.loadAllObj(_tLoadCounter.addDoneStepCount);
    }
    protected override void _onQuitScene()
    {
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndCenterTips.instance.showWnd();
    }

    protected void _refreshView()
    {
        switch (_m_eViewType)
        {
            case EWCGSDKViewType.SDKViewType_Real:
                break;
            case EWCGSDKViewType.SDKViewType_UnReal:
                break;
        }
    }

    public void enterView(EWCGSDKViewType _viewType)
    {
        // A repeated type returns early, so _refreshView runs only on an actual change.
        if (_m_eViewType == _viewType)
            return;
        _m_eViewType = _viewType;
        _refreshView();
    }

    public void EnterScene(EWCGSDKViewType _viewType)
    {
    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.SDK;
        }
    }
    public override bool needCheckTutorial
    {
        get 
        {
            return false;
        }
    }
    public override bool canShowGetItemNotice
    {
        get
        {
            return false;
        }
    }

    protected override void _onSceneCheckDone()
    {
    }
}
