/*
 * A command that swaps one of a team's selected cards for another, each card given as an id and a
 * level. Do looks up the team and, when it exists, hands the source and destination pairs to the
 * card manager's replaceSelectedCard; an unknown group id makes it a no-op. The byte form is group
 * id, source id, source level, destination id, destination level.
 */
using UnityEngine;


public class ExchangeCardCommand : _ABasicCommand
{
	int _m_iGroupId;
	long _m_lSrcCardId;
    int _m_iSrcCardLv;
	long _m_lDescCardId;
    int _m_iDescCardLv;

    public ExchangeCardCommand(long _startTimeMS, int _groupId, long _srcCardId, int _srcCardLv, long _descCardId, int _descCardLv)
        : base(_startTimeMS)
    {
        _m_iGroupId = _groupId;
        _m_lSrcCardId = _srcCardId;
        _m_iSrcCardLv = _srcCardLv;
        _m_lDescCardId = _descCardId;
        _m_iDescCardLv = _descCardLv;
    }

    /// <summary>
    /// Field order here must match toByteBuff exactly, since the buffer holds raw values with no
    /// markers between them.
    /// </summary>
    public ExchangeCardCommand(long _startTimeMS, byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_iGroupId = buff.getInt();
        _m_lSrcCardId = buff.getLong();
        _m_iSrcCardLv = buff.getInt();
        _m_lDescCardId = buff.getLong();
        _m_iDescCardLv = buff.getInt();
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.EXCHANGE_CARD; }
    }

    public override void Do(WCGBattleMgr _mgr,long _timeLineMS)
    {
        WCGBattleTeam btTeam = _mgr.GetTeam(_m_iGroupId);
        if(btTeam != null)
            btTeam.CardMgr.replaceSelectedCard(_m_lSrcCardId,_m_iSrcCardLv,_m_lDescCardId,_m_iDescCardLv);
    }

    public override byte[] toByteBuff()
    {
        // Three 4-byte ints and two 8-byte longs: 4 + 8 + 4 + 8 + 4 = 28.
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(28);
        buff.putInt(_m_iGroupId);
        buff.putLong(_m_lSrcCardId);
        buff.putInt(_m_iSrcCardLv);
        buff.putLong(_m_lDescCardId);
        buff.putInt(_m_iDescCardLv);

        return buff.getBuf();
    }

}
