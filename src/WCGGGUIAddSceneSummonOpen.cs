/*
 * Shows the summon-open window for a box-item-gain message. showScene stores the message. If the
 * scene is not entered it enters, and the init hook later shows the window with the stored
 * message; otherwise the window is shown right away. When entered, hideScene hands its callback to
 * the window's hide; otherwise it calls the callback directly.
 */
using UnityEngine;

public class WCGGGUIAddSceneSummonOpen : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSummonOpen>
{
    private ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList _m_msgInfo;

    public WCGGGUIAddSceneSummonOpen()
        : base()
    { }

	protected override void _onEnterScene()
	{
        WCGGGUIWndSummonOpen.instance.load(setSceneInited);
	}

    protected override void _onQuitScene()
    {
        WCGGGUIWndSummonOpen.instance.discard();
    }
    
    protected override void _onSceneInited()
    {
        WCGGGUIWndSummonOpen.instance.showWnd(_m_msgInfo);
    }

    public void hideScene(System.Action _delegate)
    {
        if (!isEntered)
        {
            if (null != _delegate)
            {
                _delegate();
            }
        }
        else
        {
            WCGGGUIWndSummonOpen.instance.hideWnd(_delegate);
        }
    }

    public void showScene(ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList _msg)
    {
        // Stored first so the init hook sees the new message when entering is still in progress.
        _m_msgInfo = _msg;
        if (!isEntered)
        {
            enterScene();
        }
        else
        {
            WCGGGUIWndSummonOpen.instance.showWnd(_m_msgInfo);
        }
    }
}
