/*
 * Dungeon detail popup: entry loads the single detail window, init shows it and quit discards it.
 * EnterScene hands the detail data straight to the window when the scene is already entered;
 * otherwise it enters and passes the data through an entry delegate.
 */
using UnityEngine;

public class WCGGGUIAddSceneDungeonDetail : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDungeonDetail>
{
    #region basic

    protected override void _onEnterScene()
    {
        WCGGGUIWndDungeonDetail.instance.load(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIWndDungeonDetail.instance.discard();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndDungeonDetail.instance.showWnd();
    }
    #endregion

    public void EnterScene(WCGDungeonDetailRefObj _dungeonDetailRef)
    {
        if (isEntered)
        {
            // Already entered: only the data is replaced, and showWnd is not called again.
            WCGGGUIWndDungeonDetail.instance.setDungeonDetail(_dungeonDetailRef);
        }
        else
        {
            enterScene();
            regEnterDelegate(delegate()
                {
                    WCGGGUIWndDungeonDetail.instance.setDungeonDetail(_dungeonDetailRef);
                }
            );
        }
    }
}
