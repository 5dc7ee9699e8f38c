using UnityEngine;
using GarvaFen;

/// <summary>
/// Main menu scene. The view type only tracks the default view for now.
/// </summary>
public class WCGGUISceneMain
    : _ATWCGBasicUIScene<WCGGUISceneMain>
{
    private EWCGMainSceneViewType _m_eViewType;
    // override
    public WCGGUISceneMain()
    {

    }

    protected override void _onEnterScene()
    {
        WCGGGUIMainWndMgr.instance.loadAllObj(setSceneInited);
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndMain.instance.showWnd();
        WCGGGUIWndCenterTips.instance.showWnd();
    }
    protected override void _onQuitScene()
    {
        // Only the main window is hidden here; the other windows are left to their manager.
        WCGGGUIWndMain.instance.hideWnd();
    }

    public void enterDefaultView()
    { 
        _m_eViewType = EWCGMainSceneViewType.DEFAULT;
        _refreshView();
    }
    protected void _refreshView()
    {
        WCGGGUIWndMain.instance.showWnd();
        WCGGGUIWndEmail.instance.hideWnd();
    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.MAIN;
        }
    }

    public override bool needCheckTutorial
    {
        get 
        {
            return true;
        }
    }
    public override bool canShowGetItemNotice
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// A player name beginning with '@' opens the set-name overlay after the scene checks.
    /// </summary>
    protected override void _onSceneCheckDone()
    {
        if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.PlayerName.IndexOf('@') == 0)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSetPlayerName>.instance.enterScene();
        }
    }
}
