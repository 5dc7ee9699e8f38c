/*
 * Turns a server battle-record camp into data for the record screens. The camp copies the score
 * and wraps each player in a BattleRecordOpponent. Each opponent copies the player's fields and
 * resolves the icon texture and race icon through the ref maps of WCGRefCoreMgr. isSelfCamp
 * compares each opponent's uid with the local player's UID taken from WCGPlayerMgr.
 */
using System.Collections.Generic;

/// <summary>
/// One camp of a battle record: its score and its players in the server's order.
/// </summary>
public class BattleRecoredCamp
{
    private List<BattleRecordOpponent> _m_lOpponentList = new List<BattleRecordOpponent>();
    public int score;

    public BattleRecoredCamp(ZALSALIO.p003_NormalOp.ZALSALIO_NormalBattleRecordCamp _camp)
    {
        score = _camp.getScore();
        List<ZALSALIO.p003_NormalOp.ZALSALIO_NormalBattleRecordPlayerInfo> players = _camp.getPlayers();
        // A null player list leaves the camp empty; null entries are skipped, so the indices used
        // by getRecoredOpponentByIndex can be fewer than the server's list.
        for (int i = 0; players != null && i < players.Count; i++)
        {
            if (players[i] != null)
            {
                _m_lOpponentList.Add(new BattleRecordOpponent(players[i]));
            }
        }
    }

    public int opponentCount { get { return _m_lOpponentList.Count; } }

    public BattleRecordOpponent getRecoredOpponentByIndex(int _index)
    {
        // An index out of range returns null instead of throwing, so callers must check for null.
        return _index >= 0 && _index < _m_lOpponentList.Count ? _m_lOpponentList[_index] : null;
    }

    /// <summary>
    /// Whether the local player fought in this camp.
    /// </summary>
    public bool isSelfCamp()
    {
        // The UID is read at each call, not stored, so the answer follows the player manager's
        // current player.
        long selfUid = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID;
        return _m_lOpponentList.Exists(delegate(BattleRecordOpponent _o) { return _o.uid == selfUid; });
    }
}

/// <summary>
/// One player of a battle record as the record screens show it.
/// </summary>
public class BattleRecordOpponent
{
    public long uid;
    public string name;
    public WCGGTextureIndex texIndex;
    public long grade;
    public int starHoner;
    public long legendScore;
    public WCGGSpriteIndex raceIcon;
    public WCGTeamMemberLineUpInfo team;

    public BattleRecordOpponent(ZALSALIO.p003_NormalOp.ZALSALIO_NormalBattleRecordPlayerInfo _player)
    {
        uid = _player.getUid();
        name = _player.getPlayerName();
        WCGPlayerIconRefObj icon = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_player.getIcon());
        // An icon id with no entry in playerIconMap leaves texIndex null.
        texIndex = icon == null ? null : icon.texIcon;
        grade = _player.getGrade();
        starHoner = _player.getStarHonor();
        legendScore = _player.getLegendScore();
        team = new WCGTeamMemberLineUpInfo(_player.getLineup());
        // The race comes from the lineup's RaceID, so team must be built first; a missing race
        // leaves raceIcon null.
        WCGRaceRefObj race = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(team.RaceID);
        raceIcon = race == null ? null : race.race_icon;
    }
}
