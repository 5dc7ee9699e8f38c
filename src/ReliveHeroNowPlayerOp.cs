/// <summary>
/// A player operation that revives a hero at once. Send marks the hero info with this pending
/// operation, sends the serial and hero id to the server, and deducts ReliveNowCost. Fail clears
/// the mark and refunds the cost. Do and the static AddCommand queue a ReliveHeroNowCommand for the
/// team's group in the running battle.
/// </summary>
public class ReliveHeroNowPlayerOp : _AWCGPlayerOperation
{
    private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo;
    private WCGBattleTeam _m_sTeam;
    public ReliveHeroNowPlayerOp(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, WCGBattleTeam _team)
    {
        this._m_hiHeroInfo = _heroInfo;
        _m_sTeam = _team;
    }

    public override void Do(long _logicTimeMS)
    {
        AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_hiHeroInfo.actorRef.id);
    }

    public override void Send()
    {
        _m_hiHeroInfo.setTempOperation(this);
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_010_BattleOp.make_021_ReliveHeroNow(this._m_lSerialize, _m_hiHeroInfo.actorRef.id));
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_hiHeroInfo.ReliveNowCost);
    }

    public override void Fail()
    {
        _m_hiHeroInfo.setTempOperation(null);
        _m_sTeam.ResourceMgr.AddOperationResources(_m_hiHeroInfo.ReliveNowCost);
    }

    public override void Success()
    {
        _m_hiHeroInfo.setTempOperation(null);
        _m_sTeam.ResourceMgr.AddOperationResources(_m_hiHeroInfo.ReliveNowCost);
    }

    public static void AddCommand(int _groupId, long _timeline, long _heroId)
    {
        // Without an active battle stage, the command is dropped and nothing is reported.
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new ReliveHeroNowCommand(_timeline, _groupId, _heroId));
        }
    }
}
