/*
 * Packs and unpacks the set-surrender-accept command, main order 10 and sub order 32, with a group
 * id, an accept flag and a battle tick time. The flag sits between the group id and the tick time
 * and takes one byte, so this layout differs from sub order 31 even though both carry a group id
 * and a tick time. PutUnzipBuf and ReadUnzipBuf must keep this order.
 */
namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// 设置是否同意投降(Order=10, Sub=32)
	/// </summary>
	public class ZALSALIO_010_032_RetSetSurrenderAccept : ALBasicProtocolPack._IALProtocolStructure
	{
		public byte getMainOrder() { return 10; }
		public byte getSubOrder() { return 32; }
		private int groupId = 0;
		private bool isAccept = false;
		private long opBattleTickTime = 0;

	public ZALSALIO_010_032_RetSetSurrenderAccept()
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
	public bool getIsAccept()
	{
		return isAccept;
	}
	public void setIsAccept(bool _isAccept)
	{
		 isAccept = _isAccept;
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
	/// 4 for the int, 1 for the flag byte and 8 for the long give 13 bytes.
	/// </summary>
	public int GetBufSize()
	{
		int size = 0;
		size += 4;
		size += 1;
		size += 8;
		return size;
	}
	/// <summary>
	/// Full size is 2 + 13 = 15 bytes.
	/// </summary>
	public int GetFullPackBufSize()
	{
		int size = 0;
		size += 2;
		size += 4;
		size += 1;
		size += 8;
		return size;
	}
	public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		groupId = _buf.getInt();
		// Only a 0 byte reads as false; any other value, such as 1 or 255, reads as true.
		isAccept = _buf.get() == 0 ? false : true;
		opBattleTickTime = _buf.getLong();
	}
	public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		 _buf.putInt(groupId);
		 // The flag is always written as 1 or 0, so a value written here reads back unchanged.
		 _buf.put((byte)(isAccept ? 1 : 0));
		 // The tick time follows the one-byte flag, so it starts at offset 5 of the body.
		 _buf.putLong(opBattleTickTime);
	}
	public byte[] makeFullPackage()
	{
		int size = GetBufSize() + 2;

		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		// Order bytes first, then the 13-byte body, in a 15-byte buffer.
		retBuf.put(10);
		retBuf.put(32);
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
		_recBuf.put(32);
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
	public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		ReadUnzipBuf(_buf);
	}

};
}
