/*
 * Packs and unpacks the exchange-card command, main order 10 and sub order 28, with a group id, a
 * battle tick time, a source id and a target id. PutUnzipBuf writes the fields in that order and
 * ReadUnzipBuf reads them back the same way. The makeFullPackage overloads add the two order
 * bytes, while makePackage and readPackage handle the bare body.
 */
namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// 交换卡牌(Order=10, Sub=28)
	/// </summary>
	public class ZALSALIO_010_028_ExchangeCard : ALBasicProtocolPack._IALProtocolStructure
	{
		public byte getMainOrder() { return 10; }
		public byte getSubOrder() { return 28; }
		private int groupId = 0;
		private long opBattleTickTime = 0;
		/// <summary>
		/// srcId and targetId are separate fields written in that order, so swapping them in the
		/// byte order would swap the two sides of the exchange.
		/// </summary>
		private long srcId = 0;
		private long targetId = 0;

	public ZALSALIO_010_028_ExchangeCard()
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
	public long getSrcId()
	{
		return srcId;
	}
	public void setSrcId(long _srcId)
	{
		 srcId = _srcId;
	}
	public long getTargetId()
	{
		return targetId;
	}
	public void setTargetId(long _targetId)
	{
		 targetId = _targetId;
	}
	/// <summary>
	/// One int and three longs give a 28-byte body.
	/// </summary>
	public int GetBufSize()
	{
		int size = 0;
		size += 4;
		size += 8;
		size += 8;
		size += 8;
		return size;
	}
	/// <summary>
	/// Full size is 2 + 28 = 30 bytes.
	/// </summary>
	public int GetFullPackBufSize()
	{
		int size = 0;
		size += 2;
		size += 4;
		size += 8;
		size += 8;
		size += 8;
		return size;
	}
	/// <summary>
	/// Must stay in the same order as PutUnzipBuf: group id, tick time, source id, target id.
	/// </summary>
	public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		groupId = _buf.getInt();
		opBattleTickTime = _buf.getLong();
		srcId = _buf.getLong();
		targetId = _buf.getLong();
	}
	public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		 _buf.putInt(groupId);
		 _buf.putLong(opBattleTickTime);
		 _buf.putLong(srcId);
		 _buf.putLong(targetId);
	}
	public byte[] makeFullPackage()
	{
		// Room for the two order bytes plus the 28-byte body.
		int size = GetBufSize() + 2;

		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		retBuf.put(10);
		retBuf.put(28);
		PutUnzipBuf(retBuf);
		return retBuf.getBuf();
	}
	public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		// Returns silently for null; otherwise the caller's buffer needs room for
		// GetFullPackBufSize bytes.
		if (_recBuf == null)
		{
			return;
		}
		_recBuf.put(10);
		_recBuf.put(28);
		PutUnzipBuf(_recBuf);
	}
	public byte[] makePackage()
	{
		int size = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		PutUnzipBuf(retBuf);
		return retBuf.getBuf();
	}
	public void readPackage(byte[] _buf)
	{
		ALBasicProtocolPack.ALProtocolBuf retBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
		ReadUnzipBuf(retBuf);
	}
	/// <summary>
	/// Reads from the given buffer as it is, without wrapping it or skipping header bytes.
	/// </summary>
	public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		ReadUnzipBuf(_buf);
	}

};
}
