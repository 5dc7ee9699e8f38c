/*
 * Handles an update of the match confirmation info: the match manager and the battle preparation
 * scene both receive the message, then readiness is either confirmed at once or the
 * match-confirmed scene is opened.
 */
using System;
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_020_OnMatchConfirmInfoUpdate : WCGSubDealer<ZALSALIO_002_020_OnMatchConfirmInfoUpdate>
{
	public WCGGSSubDealer_002_020_OnMatchConfirmInfoUpdate()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_020_OnMatchConfirmInfoUpdate _msg)
	{
        WCGSingleton<WCGMatchMgr>.instance.OnMatchConfirmInfoUpdate(_msg);
        WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.setMatchCampData(_msg);

        // With one player in list A, readiness is confirmed automatically; with two or more, or a
        // null list, the match scene closes and the confirmed scene opens.
        if (_msg != null && _msg.getPlayerListA() != null && _msg.getPlayerListA().Count < 2)
        {
            WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_002_006_ReqConfirmMatchReady());
	    }
	    else
	    {
		    // 进入战前准备界面
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.quitScene();
		    // The match scene is quit unconditionally, while the confirmed scene is entered only
		    // if not already entered.
		    if (!_ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>.instance.isEntered) _ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>.instance.enterScene();
	    }
	}
}
