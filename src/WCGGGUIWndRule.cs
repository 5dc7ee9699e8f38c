/*
 * Singleton pop-up on the ADDITION layer that shows a title and body text given to refreshWindow,
 * and closes by quitting the rule addition scene.
 */
using GarvaFen;

using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndRule : _ATALBasicUIWnd<WCGGGUIMonoRule>
{
    public static WCGGGUIWndRule instance
    { get { if (_g_instance == null) { _g_instance = new WCGGGUIWndRule(); } return _g_instance; } }
    private static WCGGGUIWndRule _g_instance = new WCGGGUIWndRule();

    protected WCGGGUIWndRule() : base(EALUIWndLayer.ADDITION) {}

    protected override string _monoAssetPath
	{
		get 
		{ 
			return WCGGGUIMonoRule.assetPath; 
		}
	}
	protected override string _monoObjName
	{
		get 
		{ 
			return WCGGGUIMonoRule.objName;
		}
	}
    protected override ALResourceCore _resourceCore
	{
		get 
		{
			return WCGGameResCore.instance; 
		}
	}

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
		if (null == this.wnd)
		{
			return;
		}
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }

    /// <summary>
    /// Writes straight into the view, so the window must already be loaded.
    /// </summary>
    public void refreshWindow(string _title, string _content)
    {
        ALUGUICommon.setLabelTxt(wnd.txtTitle, _title);
        ALUGUICommon.setLabelTxt(wnd.txtContent, _content);
    }

    /// <summary>
    /// Closing goes through the rule scene rather than hiding this window directly.
    /// </summary>
    private void _onClickCloseBtn(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRule>.instance.quitScene();
    }
    
}
