using UnityEngine;

/// <summary>
/// 新手引导遮罩场景
/// Shows the movement mask for one tutorial step; only that step's quit closes it.
/// </summary>
public class WCGGGUIAddSceneMovementMask : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>
{
    private WCGGGUIMonoTutorialWndStepObj _m_oOwnerStep = null;

    protected override void _onEnterScene()
    {
        WCGGGUIWndMovementMask.instance.load(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        _m_oOwnerStep = null;
        WCGGGUIWndMovementMask.instance.discard();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndMovementMask.instance.showWnd();
    }

    public void enterScene(WCGGGUIMonoTutorialWndStepObj _step)
    {
        _m_oOwnerStep = _step;
        enterScene();
    }

    /// <summary>
    /// A step other than the one that opened the mask leaves it open.
    /// </summary>
    public void quitScene(WCGGGUIMonoTutorialWndStepObj _step)
    {
        if (_step != _m_oOwnerStep)
        {
            return;
        }
        quitScene();
    }
}
