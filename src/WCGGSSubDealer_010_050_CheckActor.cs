/*
 * Compares the server's view of one actor with the local battle. On a mismatch, the stage shows a
 * localized data-sync notice and then calls its timeline error handler.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_010_050_CheckActor : WCGSubDealer<ZALSALIO.p010_BattleOp.ZALSALIO_010_050_CheckActor>
{
    public WCGGSSubDealer_010_050_CheckActor()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p010_BattleOp.ZALSALIO_010_050_CheckActor _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // The check runs only when a stage exists, its battle has started and the stage asks for
        // actor checks; otherwise the message is ignored.
        if ((_AWCGGStageBattle.instance == null || !_AWCGGStageBattle.instance.BattleMgr.isBattleStart ? true : !_AWCGGStageBattle.instance.NeedCheckActor))
        {
            return;
        }
        WCGActorLogic actor = _AWCGGStageBattle.instance.BattleMgr.GetActor(_msg.getSid());
        if (actor == null)
        {
            return;
        }
        // A difference in either the actor ref id or the owning team's group id counts as a
        // mismatch; an unknown sid was already skipped above.
        if ((actor.ActorRef.id != _msg.getActorid() ? true : actor.BelongTeam.GroupObj.id != _msg.getTeamid()))
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*dataerr_synching"));
            _AWCGGStageBattle.instance.onTimeLineError();
        }
    }
}
