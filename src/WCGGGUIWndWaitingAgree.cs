/*
 * Shows a single-button notice with a translated "waiting agree" message through a shared
 * singleton window. The message and button texts are looked up from translation keys when the mono
 * finishes loading, and the button's only job is to hide the window again.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndWaitingAgree 
: GarvaFen
._ATALBasicUIWnd<WCGPGUIMonoMesItem_OneBtn>
{
	/// <summary>
	/// Created when the type is first used; the getter rebuilds it only if the field is ever null.
	/// </summary>
	static WCGGGUIWndWaitingAgree _g_instance = new WCGGGUIWndWaitingAgree();

	public static WCGGGUIWndWaitingAgree instance
	{
		get
		{
			if( null == _g_instance )
			{
				_g_instance = new WCGGGUIWndWaitingAgree();
			}

			return _g_instance;
		}
	}

	protected override string _monoAssetPath
	{
		get
		{
			return WCGPGUIMonoMesItem_OneBtn.assetPath;
		}
	}
	
	protected override string _monoObjName
	{
		get
		{
			return WCGPGUIMonoMesItem_OneBtn.objName;
		}
	}
	
	protected override GarvaFen.ALResourceCore _resourceCore
	{
		get
		{
			return WCGPlatResCore.instance;
		}
	}
	
	/// <summary>
	/// Protected, so outside code reaches the window through instance; it sits on the NORMAL layer.
	/// </summary>
	protected WCGGGUIWndWaitingAgree()
		: base(GarvaFen.EALUIWndLayer.NORMAL)
	{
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
		if( null == wnd )
		{
			return;
		}

		GarvaFen.ALUGUICommon.setLabelTxt( wnd.textLabel
		                                    , WCGSingleton<WCGTextTranslate>.instance.getLanguage( "#*waitingagree" ) );
		
		GarvaFen.ALUGUICommon.setLabelTxt( wnd.btnTxt
		                                    , WCGSingleton<WCGTextTranslate>.instance.getLanguage( "#*ok" ) );
		
		GarvaFen.ALUGUICommon.combineBtnClick( wnd.btn, _clickBtn );
	}

	/// <summary>
	/// Only hides the window; no result is reported to any caller.
	/// </summary>
	void _clickBtn( GameObject _go )
	{
		hideWnd();
	}
}
