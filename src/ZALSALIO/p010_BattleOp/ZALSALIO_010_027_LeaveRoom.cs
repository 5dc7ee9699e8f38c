/*
 * Packs and unpacks the leave-room command, main order 10 and sub order 27. Unlike its neighbours
 * it has no group id: its body is only a user id and a battle tick time, both longs. PutUnzipBuf
 * and ReadUnzipBuf fix that order, and every make and read method goes through them.
 */
namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// 离开房间(Order=10, Sub=27)
	/// </summary>
	public class ZALSALIO_010_027_LeaveRoom : ALBasicProtocolPack._IALProtocolStructure
	{
		public byte getMainOrder() { return 10; }
		public byte getSubOrder() { return 27; }
		private long userId = 0;
		private long opBattleTickTime = 0;

	public ZALSALIO_010_027_LeaveRoom()
	{
		
	}
	public long getUserId()
	{
		return userId;
	}
	public void setUserId(long _userId)
	{
		 userId = _userId;
	}
	public long getOpBattleTickTime()
	{
		return opBattleTickTime;
	}
	public void setOpBattleTickTime(long _opBattleTickTime)
	{
		 opBattleTickTime = _opBattleTickTime;
	}
	/// <summary>
	/// Two longs, so the body is 16 bytes.
	/// </summary>
	public int GetBufSize()
	{
		int size = 0;
		size += 8;
		size += 8;
		return size;
	}
	/// <summary>
	/// The 2 order bytes plus 16 give 18.
	/// </summary>
	public int GetFullPackBufSize()
	{
		int size = 0;
		size += 2;
		size += 8;
		size += 8;
		return size;
	}
	/// <summary>
	/// The first field is a long user id, not an int group id, so this body cannot be parsed with
	/// the layout of the other commands.
	/// </summary>
	public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		userId = _buf.getLong();
		opBattleTickTime = _buf.getLong();
	}
	public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		 _buf.putLong(userId);
		 _buf.putLong(opBattleTickTime);
	}
	public byte[] makeFullPackage()
	{
		int size = GetBufSize() + 2;

		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		// The order bytes 10 and 27 come before the body.
		retBuf.put(10);
		retBuf.put(27);
		PutUnzipBuf(retBuf);
		return retBuf.getBuf();
	}
	public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		// A null buffer returns without writing anything.
		if (_recBuf == null)
		{
			return;
		}
		_recBuf.put(10);
		_recBuf.put(27);
		PutUnzipBuf(_recBuf);
	}
	public byte[] makePackage()
	{
		int size = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		PutUnzipBuf(retBuf);
		return retBuf.getBuf();
	}
	/// <summary>
	/// Treats the array as a bare body; leading order bytes would be read as part of the user id.
	/// </summary>
	public void readPackage(byte[] _buf)
	{
		ALBasicProtocolPack.ALProtocolBuf retBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
		ReadUnzipBuf(retBuf);
	}
	public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		ReadUnzipBuf(_buf);
	}

};
}
