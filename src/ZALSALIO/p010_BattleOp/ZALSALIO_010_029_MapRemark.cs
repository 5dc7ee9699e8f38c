/*
 * Packs and unpacks the large-map mark command, main order 10 and sub order 29, with a group id, a
 * battle tick time, two int position values and an int mark type. PutUnzipBuf and ReadUnzipBuf set
 * the body order, and every make and read method goes through them. The position fields are named
 * X and Z and are written and read as 4-byte ints.
 */
namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// 大地图标记(Order=10, Sub=29)
	/// </summary>
	public class ZALSALIO_010_029_MapRemark : ALBasicProtocolPack._IALProtocolStructure
	{
		public byte getMainOrder() { return 10; }
		public byte getSubOrder() { return 29; }
		private int groupId = 0;
		private long opBattleTickTime = 0;
		private int posX = 0;
		private int posZ = 0;
		/// <summary>
		/// The mark type is sent as a raw int; these methods do not check its range.
		/// </summary>
		private int remarkType = 0;

	public ZALSALIO_010_029_MapRemark()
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
	public int getPosX()
	{
		return posX;
	}
	public void setPosX(int _posX)
	{
		 posX = _posX;
	}
	public int getPosZ()
	{
		return posZ;
	}
	public void setPosZ(int _posZ)
	{
		 posZ = _posZ;
	}
	public int getRemarkType()
	{
		return remarkType;
	}
	public void setRemarkType(int _remarkType)
	{
		 remarkType = _remarkType;
	}
	/// <summary>
	/// int + long + three ints: 4 + 8 + 4 + 4 + 4 = 24 bytes.
	/// </summary>
	public int GetBufSize()
	{
		int size = 0;
		size += 4;
		size += 8;
		size += 4;
		size += 4;
		size += 4;
		return size;
	}
	/// <summary>
	/// Full size is 2 + 24 = 26 bytes.
	/// </summary>
	public int GetFullPackBufSize()
	{
		int size = 0;
		size += 2;
		size += 4;
		size += 8;
		size += 4;
		size += 4;
		size += 4;
		return size;
	}
	/// <summary>
	/// Reads group id, tick time, posX, posZ, then remarkType, in the order PutUnzipBuf writes
	/// them.
	/// </summary>
	public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		groupId = _buf.getInt();
		opBattleTickTime = _buf.getLong();
		posX = _buf.getInt();
		posZ = _buf.getInt();
		remarkType = _buf.getInt();
	}
	/// <summary>
	/// The mark type is written last, after both position values.
	/// </summary>
	public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		 _buf.putInt(groupId);
		 _buf.putLong(opBattleTickTime);
		 _buf.putInt(posX);
		 _buf.putInt(posZ);
		 _buf.putInt(remarkType);
	}
	public byte[] makeFullPackage()
	{
		int size = GetBufSize() + 2;

		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		// Order bytes 10 and 29 come first, then the 24-byte body.
		retBuf.put(10);
		retBuf.put(29);
		PutUnzipBuf(retBuf);
		return retBuf.getBuf();
	}
	public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		// A null buffer is a no-op.
		if (_recBuf == null)
		{
			return;
		}
		_recBuf.put(10);
		_recBuf.put(29);
		PutUnzipBuf(_recBuf);
	}
	/// <summary>
	/// Returns the 24-byte body without order bytes.
	/// </summary>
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
	public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		ReadUnzipBuf(_buf);
	}

};
}
