/*
 * Reports to the player operation manager that a client operation, identified by its serial
 * number, has succeeded. The group id travels in the 12-byte buffer, but Do passes only the serial
 * to Success.
 */
using System;

using ALBasicProtocolPack;

/**
 * 客户端操作验证成功
 */
public class ClientOpSucCommand : _ABasicCommand
{
    private Int32 _m_iGroupId;
    private long _m_lClientOpSerialize;

    public ClientOpSucCommand(long _startTimeMS, Int32 _groupId, long _clientOpSerialize) : base(_startTimeMS)
    {
        this._m_iGroupId = _groupId;
        this._m_lClientOpSerialize = _clientOpSerialize;
    }

    public ClientOpSucCommand(long _startTimeMS, byte[] _buff) : base(_startTimeMS)
    {
        ALProtocolBuf in_buf = new ALProtocolBuf(_buff);
        this._m_iGroupId = in_buf.getInt();
        this._m_lClientOpSerialize = in_buf.getLong();
    }

    public override EWCGCommandType CommandType
    {
        get
        {
            return EWCGCommandType.CLIENT_OP;
        }
    }

    public override void Do(WCGBattleMgr _mgr, long _timeLineMS)
    {
        // This goes through the shared WCGPlayerOperationMgr singleton rather than through _mgr,
        // so the battle manager passed in takes no part here.
        WCGSingleton<WCGPlayerOperationMgr>.instance.Success(this._m_lClientOpSerialize);
    }

    public override byte[] toByteBuff()
    {
        ALProtocolBuf out_buf = ALProtocolBuf.allocate(4 + 8);
        out_buf.putInt(this._m_iGroupId);
        out_buf.putLong(this._m_lClientOpSerialize);
        return out_buf.getBuf();
    }
}
