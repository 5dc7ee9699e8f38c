using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WCGGGUIAddSceneLanguageSelect : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLanguageSelect>
{
    #region scene
    protected override void _onEnterScene()
    {
        // setSceneInited is the load callback, so showWnd always follows a finished load.
        WCGGGUIWndLanguageSelect.instance.load(setSceneInited);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndLanguageSelect.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndLanguageSelect.instance.showWnd();
    }
    #endregion
}
