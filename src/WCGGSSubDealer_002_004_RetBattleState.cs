/*
 * Stores the player state the server reports, then, unless the current game stage is a battle
 * stage, routes the player. Idle players enter the main stage once the first tutorial is done and
 * are otherwise sent into the first tutorial PVE level; the battle state requests room info;
 * searching enters the main stage and then reopens the matching view; teaming, confirming and
 * custom teaming just enter the main stage; any other value enters it and shows the raw state.
 */
using GarvaFen;
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;


public class WCGGSSubDealer_002_004_RetBattleState : WCGSubDealer<ZALSALIO_002_004_RetBattleState>
{
	public WCGGSSubDealer_002_004_RetBattleState()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_004_RetBattleState _msg)
	{
		// The integer is cast without a range check; a value with no EWCGUserState member reaches
		// the default branch.
		EWCGUserState theBattleSate = (EWCGUserState)_msg.getBattleState();
		WCGSingleton<WCGPlayerMgr>.instance.setPlayerState(theBattleSate);

        // The state is stored before this check, so during a battle only the player manager is
        // updated and no stage change happens.
        if (ALGameStageCore.instance.curGameStage is _ATWCGBasicGameStage && ((_ATWCGBasicGameStage)ALGameStageCore.instance.curGameStage).stageType == EWCGUIStageType.BATTLE)
        {
            return;
        }
        switch (theBattleSate)
        {
            case EWCGUserState.IDLE:
                // The tutorial id checked here and the PVE level requested below both come from
                // the general reference config.
                if (WCGSingleton<WCGOutCombatTutorialMgr>.instance.isTutorialDone(WCGSingleton<WCGRefCoreMgr>.instance.general.first_tutorial_id))
                {
                    WCGGStageMain.instance.enterStage();
                }
                else
                {
                    // 终结战歌序章强制
                    WCGSingleton<WCGPVEInfoMgr>.instance.sendLevelReq(WCGSingleton<WCGRefCoreMgr>.instance.general.first_tutorial_PVE_Level);
                }  
                break;
            case EWCGUserState.BATTLE:
                // Same room-info request the matching-result handler sends on success.
                WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_010_ReqRoomInfo());
                break;
            case EWCGUserState.TEAMING:
                WCGGStageMain.instance.enterStage();
                break;
            case EWCGUserState.SEARCHING:
                // The delegate is added before enterStage is called so it is already in place when
                // entering the stage is over; it then opens the matching view the same way the
                // start-match reply does.
                WCGGStageMain.instance.enterOverDelegate += delegate()
                {
                    // 进入匹配界面,开始匹配....自动开始匹配
                    if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.isEntered)
                    {
                        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.enterView(EWCGSceneQualifyingViewType.MATCHING);
                    }
                    else
                    {
                        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.enterScene();
                        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.regEnterDelegate(() =>
                        {
                            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.enterView(EWCGSceneQualifyingViewType.MATCHING);
                        });
                    }
                };
                WCGGStageMain.instance.enterStage();
                break;
            case EWCGUserState.CONFIRMING:
                WCGGStageMain.instance.enterStage();
                break;
            case EWCGUserState.CUSTOM_TEAMING:
                WCGGStageMain.instance.enterStage();
                break;
            default:

                // 进入玩法选择界面
                WCGGStageMain.instance.enterStage();
                // The raw integer from the message is shown, not the cast enum.
                WCGPMesMgr.instance.showOneBtnMes("Player state error：" + _msg.getBattleState(),
                    "Confirm", null);
                break;
        }
	}
}
