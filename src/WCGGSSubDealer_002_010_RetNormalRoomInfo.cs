/*
 * Turns the room-info reply into the battle by chaining loading steps: each next step is
 * registered as the init delegate of the scene or stage entered before it, and the last one
 * requests battle entry.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;


public class WCGGSSubDealer_002_010_RetNormalRoomInfo : WCGSubDealer<ZALSALIO_002_010_RetNormalRoomInfo>
{
	public WCGGSSubDealer_002_010_RetNormalRoomInfo()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_010_RetNormalRoomInfo _msg)
	{
        // The mist loading scene is entered first; everything else waits on its init delegate.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.enterScene();
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.regInitDelegate(delegate ()
            {
				_ATWCGBasicUIScene<WCGGUISceneEmpty>.instance.enterScene();
				_ATWCGBasicUIScene<WCGGUISceneEmpty>.instance.regInitDelegate(delegate ()
					{ 
						// Camp data is set from the same captured message before the preparation
						// scene is entered.
						WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.setMatchCampData(_msg);
						WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.enterScene();
						WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.regInitDelegate(delegate ()
						{
                            // The message also builds the normal battle stage, and the
                            // enter-battle request is sent only from that stage's init delegate.
                            WCGGStageBattleNormal stageBattle = WCGGStageBattleNormal.enterBattleStage(_msg);
							stageBattle.regInitDelegate(() =>
								{
								//加载完成，发送进入战斗请求
                                WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_001_ReqEnterBattle());
								}
							);
					    });
					}
				);
			}
		);
	}
}
