/// <summary>
/// Scene wrapper for the building replacement window: entering loads the window and marks the scene
/// initialized when loading completes, initialization shows it, and quitting discards it.
/// </summary>
public class WCGGGUIAddSceneBuildingReplace : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuildingReplace>
{
    
    /*
     * 接口继承
     */
    protected override void _onEnterScene()
    {
        WCGGGUIWndBuildingReplace.instance.load();
        WCGGGUIWndBuildingReplace.instance.regLoadDoneDelegate(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIWndBuildingReplace.instance.discard();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndBuildingReplace.instance.showWnd();
    }
}
