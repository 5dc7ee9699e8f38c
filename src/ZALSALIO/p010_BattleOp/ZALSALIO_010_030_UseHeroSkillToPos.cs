/*
 * Packs and unpacks the command that uses a hero skill on a target position, main order 10 and sub
 * order 30. It carries a group id, a battle tick time, a hero actor id, a hero sid and two int
 * coordinates. PutUnzipBuf and ReadUnzipBuf define the body order, and all the make and read
 * methods route through them. Two longs identify the hero, and they are kept apart by their fixed
 * positions in the body.
 */
namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// 使用技能到目标位置(Order=10, Sub=30)
	/// </summary>
	public class ZALSALIO_010_030_UseHeroSkillToPos : ALBasicProtocolPack._IALProtocolStructure
	{
		public byte getMainOrder() { return 10; }
		public byte getSubOrder() { return 30; }
		private int groupId = 0;
		private long opBattleTickTime = 0;
		private long heroActorId = 0;
		/// <summary>
		/// Written right after heroActorId; both are longs, so swapping their positions would not
		/// change the size, only the meaning.
		/// </summary>
		private long heroSid = 0;
		/// <summary>
		/// Coordinates are ints and go through putInt and getInt, 4 bytes each.
		/// </summary>
		private int x = 0;
		private int y = 0;

	public ZALSALIO_010_030_UseHeroSkillToPos()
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
	public long getHeroSid()
	{
		return heroSid;
	}
	public void setHeroSid(long _heroSid)
	{
		 heroSid = _heroSid;
	}
	public int getX()
	{
		return x;
	}
	public void setX(int _x)
	{
		 x = _x;
	}
	public int getY()
	{
		return y;
	}
	public void setY(int _y)
	{
		 y = _y;
	}
	public int GetBufSize()
	{
		int size = 0;
		size += 4;
		size += 8;
		size += 8;
		size += 8;
		size += 8;
		return size;
	}
	public int GetFullPackBufSize()
	{
		int size = 0;
		size += 2;
		size += 4;
		size += 8;
		size += 8;
		size += 8;
		size += 8;
		return size;
	}
	/// <summary>
	/// Order is int, long, long, long, int, int; it must match PutUnzipBuf exactly.
	/// </summary>
	public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		groupId = _buf.getInt();
		opBattleTickTime = _buf.getLong();
		heroActorId = _buf.getLong();
		heroSid = _buf.getLong();
		x = _buf.getInt();
		y = _buf.getInt();
	}
	/// <summary>
	/// Writes the fields in the order ReadUnzipBuf expects.
	/// </summary>
	public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		 _buf.putInt(groupId);
		 _buf.putLong(opBattleTickTime);
		 _buf.putLong(heroActorId);
		 _buf.putLong(heroSid);
		 _buf.putInt(x);
		 _buf.putInt(y);
	}
	public byte[] makeFullPackage()
	{
		int size = GetBufSize() + 2;

		// Sized from GetBufSize plus 2 for the order bytes.
		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		// Main order 10, then sub order 30, before the body.
		retBuf.put(10);
		retBuf.put(30);
		PutUnzipBuf(retBuf);
		return retBuf.getBuf();
	}
	public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		// A null buffer is ignored.
		if (_recBuf == null)
		{
			return;
		}
		_recBuf.put(10);
		_recBuf.put(30);
		PutUnzipBuf(_recBuf);
	}
	/// <summary>
	/// Body only; the receiver has to know it holds a sub-order-30 package.
	/// </summary>
	public byte[] makePackage()
	{
		int size = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		PutUnzipBuf(retBuf);
		return retBuf.getBuf();
	}
	/// <summary>
	/// Parses a bare body, so the array must not begin with order bytes.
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
