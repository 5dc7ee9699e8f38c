/*
 * Shows a player's detail window over a transparent background that quits this scene when clicked.
 * Entering waits on a two-step counter, fed by the background's init and the window's load, before
 * setSceneInited shows the window.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIAddScenePlayerDetailInfo : _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePlayerDetailInfo>
{
    #region scene
    protected override void _onEnterScene()
    {
        ALStepCounter tCounter = new ALStepCounter();
        tCounter.chgTotalStepCount(2);
        tCounter.regAllDoneDelegate(setSceneInited);
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.enterScene();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.regInitDelegate(tCounter.addDoneStepCount);
        WCGGGUIWndPlayerDetailInfo.instance.load(tCounter.addDoneStepCount);
    }
    protected override void _onQuitScene()
    {
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.quitScene();
        WCGGGUIWndPlayerDetailInfo.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndPlayerDetailInfo.instance.showWnd();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(quitScene);
    }
    #endregion

    /// <summary>
    /// When the scene is not entered, this enters it and defers the same call to the enter delegate
    /// instead of filling a window that has not loaded yet.
    /// </summary>
    public void initPlayerInfo(WCGPlayerInfo _playerInfo)
    {
        if(!isEntered)
        {
            enterScene();
            regEnterDelegate(()=>
            {
                initPlayerInfo(_playerInfo);
            });
            return;
        }
        WCGGGUIWndPlayerDetailInfo.instance.initPlayerDetailInfo(_playerInfo);
    }
}
