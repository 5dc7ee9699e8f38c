/*
 * Provides the matchmaking popup as a lazily created singleton on the addition layer. Its only
 * wired control is the cancel button, which sends the cancel normal match request to the server.
 * PlayAnim sets the animator's "searchend" trigger when a mono exists.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndMatch : _ATALBasicUIWnd<WCGGGUIMonoMatch>
{
	private static WCGGGUIWndMatch _g_instance = new WCGGGUIWndMatch();

	public static WCGGGUIWndMatch instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndMatch();
			}
			return _g_instance;
		}
	}

	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoMatch.assetPath;
		}
	}

	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoMatch.objName;
		}
	}

	protected override ALResourceCore _resourceCore
	{
		get
		{
			return WCGGameResCore.instance;
		}
	}

	protected WCGGGUIWndMatch()
		: base(EALUIWndLayer.ADDITION)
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
		if (!(null == wnd))
		{
			ALUGUICommon.combineBtnClick(wnd.btnCancel, _onClickCancelBtn);
		}
	}

	private void _onClickCancelBtn(GameObject _go)
	{
		// Only sends the request; the window does not hide itself here.
		WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_003_ReqCancelNormalMatch());
	}

	private void PlayAnim()
	{
		if (!(null == wnd))
		{
			wnd.anim.SetTrigger("searchend");
		}
	}
}
