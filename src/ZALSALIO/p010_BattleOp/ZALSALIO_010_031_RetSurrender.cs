/*
 * Packs and unpacks the start-surrender command, main order 10 and sub order 31. Its body is only
 * a group id and a battle tick time. PutUnzipBuf and ReadUnzipBuf fix that order, and the make and
 * read methods wrap them with or without the two order bytes.
 */
namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// 开始投降(Order=10, Sub=31)
	/// </summary>
	public class ZALSALIO_010_031_RetSurrender : ALBasicProtocolPack._IALProtocolStructure
	{
		public byte getMainOrder() { return 10; }
		public byte getSubOrder() { return 31; }
		private int groupId = 0;
		private long opBattleTickTime = 0;

	public ZALSALIO_010_031_RetSurrender()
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
	/// <summary>
	/// An int plus a long gives a 12-byte body.
	/// </summary>
	public int GetBufSize()
	{
		int size = 0;
		size += 4;
		size += 8;
		return size;
	}
	/// <summary>
	/// Full size is 2 + 12 = 14 bytes.
	/// </summary>
	public int GetFullPackBufSize()
	{
		int size = 0;
		size += 2;
		size += 4;
		size += 8;
		return size;
	}
	/// <summary>
	/// Group id first, then tick time, in the same order PutUnzipBuf writes them.
	/// </summary>
	public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		groupId = _buf.getInt();
		opBattleTickTime = _buf.getLong();
	}
	public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		 _buf.putInt(groupId);
		 _buf.putLong(opBattleTickTime);
	}
	public byte[] makeFullPackage()
	{
		// 14 bytes: the order bytes plus the body.
		int size = GetBufSize() + 2;

		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		retBuf.put(10);
		retBuf.put(31);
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
		_recBuf.put(31);
		PutUnzipBuf(_recBuf);
	}
	/// <summary>
	/// Produces the 12-byte body with no order bytes.
	/// </summary>
	public byte[] makePackage()
	{
		int size = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		PutUnzipBuf(retBuf);
		return retBuf.getBuf();
	}
	/// <summary>
	/// The array is parsed from its start as group id then tick time, so it should not include
	/// order bytes.
	/// </summary>
	public void readPackage(byte[] _buf)
	{
		ALBasicProtocolPack.ALProtocolBuf retBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
		ReadUnzipBuf(retBuf);
	}
	/// <summary>
	/// Reads directly from the given buffer without skipping any header.
	/// </summary>
	public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		ReadUnzipBuf(_buf);
	}

};
}
