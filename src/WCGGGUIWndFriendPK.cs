/*
 * Singleton window on the ADDITION layer, loaded from WCGGGUIMonoFriendPK's asset path and object
 * name. Its only wiring is the cancel button click, which is bound to _onClickCancelButton once
 * the view finishes init. Its show, hide, reset and discard hooks do no work of their own.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndFriendPK : _ATALBasicUIWnd<WCGGGUIMonoFriendPK>
{
	//---------------------------------------------------singleton--------------------------------->data system needed!

	//---var---
	private static WCGGGUIWndFriendPK _g_instance = new WCGGGUIWndFriendPK();

	/// <summary>
	/// Uses the same eager singleton pattern as the friend list window: the getter builds a new
	/// instance only if the static field has become null.
	/// </summary>
	public static WCGGGUIWndFriendPK instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndFriendPK();
			}
			return _g_instance;
		}
	}

	//---------------------------------------------------variable----------------------->data system needed

	//------------------------------------value--------------------------------
	override protected string _monoAssetPath { get { return WCGGGUIMonoFriendPK.assetPath; } }
	override protected string _monoObjName { get { return WCGGGUIMonoFriendPK.objName; } }
	override protected ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

	//---------------------------------------------------function-------------------------------------------->logic needed!

	//---constructive function---
	protected WCGGGUIWndFriendPK()
		: base(EALUIWndLayer.ADDITION)
	{
	}

	//---public function---

	//---protected function---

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
		if (null == wnd)
		{
			return;
		}
        ALUGUICommon.combineBtnClick(wnd.btnCancel, _onClickCancelButton);
	}
    
    private void _onClickCancelButton(GameObject _go)
    {
        
    }

	//---private function---
}
