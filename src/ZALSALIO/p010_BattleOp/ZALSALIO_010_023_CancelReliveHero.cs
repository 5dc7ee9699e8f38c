/*
 * Packs and unpacks the cancel-relive-hero command, main order 10 and sub order 23. It has the
 * same three fields and byte layout as sub order 22, so the two can only be told apart by their
 * order bytes. PutUnzipBuf and ReadUnzipBuf fix the field order, and the make and read methods all
 * route through them.
 */
namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// 取消复活英雄(Order=10, Sub=23)
	/// </summary>
	public class ZALSALIO_010_023_CancelReliveHero : ALBasicProtocolPack._IALProtocolStructure
	{
		public byte getMainOrder() { return 10; }
		public byte getSubOrder() { return 23; }
		private int groupId = 0;
		private long opBattleTickTime = 0;
		private long heroActorId = 0;

	public ZALSALIO_010_023_CancelReliveHero()
	{
		
	}
	public int getGroupId()
	{
		return groupId;
	}
	public void setGroupId(int _groupId)
	{
		 groupId = _groupId;
	}
	public long getOpBattleTickTime()
	{
		return opBattleTickTime;
	}
	public void setOpBattleTickTime(long _opBattleTickTime)
	{
		 opBattleTickTime = _opBattleTickTime;
	}
	public long getHeroActorId()
	{
		return heroActorId;
	}
	public void setHeroActorId(long _heroActorId)
	{
		 heroActorId = _heroActorId;
	}
	/// <summary>
	/// 4 bytes for the int group id and 8 for each long make a 20-byte body.
	/// </summary>
	public int GetBufSize()
	{
		int size = 0;
		size += 4;
		size += 8;
		size += 8;
		return size;
	}
	/// <summary>
	/// Full package size: 2 order bytes plus the 20-byte body, giving 22.
	/// </summary>
	public int GetFullPackBufSize()
	{
		int size = 0;
		size += 2;
		size += 4;
		size += 8;
		size += 8;
		return size;
	}
	/// <summary>
	/// Field order must mirror PutUnzipBuf exactly: group id, tick time, hero actor id.
	/// </summary>
	public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		groupId = _buf.getInt();
		opBattleTickTime = _buf.getLong();
		heroActorId = _buf.getLong();
	}
	public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		 _buf.putInt(groupId);
		 _buf.putLong(opBattleTickTime);
		 _buf.putLong(heroActorId);
	}
	public byte[] makeFullPackage()
	{
		int size = GetBufSize() + 2;

		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		// Sub order 23 is the only byte that differs from the cancel-unlock-hero package with the
		// same field values.
		retBuf.put(10);
		retBuf.put(23);
		PutUnzipBuf(retBuf);
		return retBuf.getBuf();
	}
	public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		// A null buffer is ignored and nothing is written.
		if (_recBuf == null)
		{
			return;
		}
		_recBuf.put(10);
		_recBuf.put(23);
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
	/// The bytes are parsed as a bare body, so they should not start with the two order bytes that
	/// makeFullPackage adds.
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
