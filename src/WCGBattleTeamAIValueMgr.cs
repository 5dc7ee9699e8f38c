/*
 * Keeps per-actor AI value stores for one battle team in a list searched by actor id. Reads and
 * writes both go through _getValueMgr, which creates an empty entry for an unknown actor, so even
 * a read adds one. toAIInfo and fromAIInfo copy every entry to and from protocol records.
 */
using System.Collections.Generic;
using ZALSALIO.p010_BattleOp;

public class WCGBattleTeamAIValueMgr
{
    public WCGBattleTeamAIValueMgr(WCGBattleTeam _team)
    {
        _m_btBattleTeam = _team;
        _m_lAIValueDic = new List<WCGBattleTeamAIValueInfo>();
    }

    public WCGBattleTeam battleTeam
    {
        get { return _m_btBattleTeam; }
    }


    public int getAIValue(long _actorId, int _idx)
    {
        var _info = _getValueMgr(_actorId);
        return _info.valueMgr.getAIValue(_idx);
    }

    public void setAIValue(long _actorId, int _idx, int _value)
    {
        var _info = _getValueMgr(_actorId);
        _info.valueMgr.setAIValue(_idx, _value);
    }

    /// <summary>
    /// Appends to the given list without clearing it; a null list is ignored.
    /// </summary>
    public void toAIInfo(List<ZALSALIO_010_002_Iner_TeamActorAIValue> _recList)
    {
        if (_recList == null)
            return;

        WCGBattleTeamAIValueInfo _info = null;
        for (int i = 0; i < _m_lAIValueDic.Count; i++)
        {
            _info = _m_lAIValueDic[i];
            _recList.Add(_info.makeInfo());
        }
    }

    /// <summary>
    /// Null data keeps the current entries; otherwise all entries are replaced. If the data repeats
    /// an actor id, lookups only ever find the first one.
    /// </summary>
    public void fromAIInfo(List<ZALSALIO_010_002_Iner_TeamActorAIValue> _data)
    {
        if(_data == null)
            return;

        _m_lAIValueDic.Clear();
        for (int i = 0; i < _data.Count; i++)
        {
            var _cd = _data[i];
            WCGBattleTeamAIValueInfo _info = new WCGBattleTeamAIValueInfo();
            _info.actorId = _cd.getActorId();
            _info.valueMgr.fromAIInfo(_cd.getAiValueList());
            _m_lAIValueDic.Add(_info);
        }
    }

    WCGBattleTeam _m_btBattleTeam;

    List<WCGBattleTeamAIValueInfo> _m_lAIValueDic;

    /**
     * attribute for AI_VALUE condition
     */
    protected WCGBattleTeamAIValueInfo _getValueMgr(long _actorId)
    {
        // A linear scan; among duplicate ids the earliest entry wins.
        WCGBattleTeamAIValueInfo _info = null;
        for (var i = 0; i < _m_lAIValueDic.Count; i++)
        {
            _info = _m_lAIValueDic[i];
            if (_info.actorId == _actorId)
                return _info;
        }
        _info = new WCGBattleTeamAIValueInfo();
        _info.actorId = _actorId;
        _m_lAIValueDic.Add(_info);
        return _info;
    }

    public class WCGBattleTeamAIValueInfo
    {
        public long actorId;
        public WCGAIValueMgr valueMgr = new WCGAIValueMgr();

        public ZALSALIO_010_002_Iner_TeamActorAIValue makeInfo()
        {
            ZALSALIO_010_002_Iner_TeamActorAIValue _info = new ZALSALIO_010_002_Iner_TeamActorAIValue();
            _info.setActorId(actorId);
            valueMgr.toAIInfo(_info.getAiValueList());
            return _info;
        }
    }
}
