/*
 * Stores the player's new team state and its time, then re-enters the game flow for that state. It
 * stops early if storing is refused, if a battle stage is showing, or if WCGGame is not
 * initialised yet.
 */
using ALBasicProtocolPack;
using GarvaFen;
using ZALSALIO.p002_MatchOp;

/// <summary>
///  玩家 玩家状态
/// </summary>
public class WCGGSSubDealer_002_005_RetTeamState : WCGSubDealer<ZALSALIO_002_005_RetTeamState>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_005_RetTeamState _msg)
    {
        EWCGUserTeamState _content = (EWCGUserTeamState)_msg.getTeamState();

        // A false return stops everything, so a state that was not accepted never triggers a stage
        // change.
        if (!WCGSingleton<WCGPlayerMgr>.instance.setPlayerTeamState(_content, _msg.getStateTime()))
        {
            return;
        }

        if (ALGameStageCore.instance.curGameStage is _ATWCGBasicGameStage
            && ((_ATWCGBasicGameStage) ALGameStageCore.instance.curGameStage).stageType == EWCGUIStageType.BATTLE)
        {
            //结束比赛的时候去定时请求
            return;
        }

        if (!WCGSingleton<WCGGame>.instance.isInited)
        {
            return;
        }

        WCGSingleton<WCGGame>.instance.enterGameByState();
    }
}
