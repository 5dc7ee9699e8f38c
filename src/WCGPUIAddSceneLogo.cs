/// <summary>
/// Logo界面管理
/// </summary>
public class WCGPUIAddSceneLogo : _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLogo> {
    protected override void _onEnterScene() {
        // Loads the logo window and passes setSceneInited to run once loading finishes.
        WCGPGUIWndLogo.instance.load(setSceneInited);
    }

    protected override void _onQuitScene() {
        WCGPGUIWndLogo.instance.discard();
    }

    protected override void _onSceneInited() {
        // Shows the logo window after initialisation.
        WCGPGUIWndLogo.instance.showWnd();
    }
}
