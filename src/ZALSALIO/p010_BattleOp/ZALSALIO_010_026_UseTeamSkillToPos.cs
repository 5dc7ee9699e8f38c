/*
 * Packs and unpacks the command that uses a team skill on a map coordinate, main order 10 and sub
 * order 26. It carries a group id, a battle tick time, a skill id and two int coordinates.
 * PutUnzipBuf and ReadUnzipBuf define the body layout, and all the make and read methods call
 * them. Unlike sub order 25, the target here is a position, not an actor id.
 */
namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// 使用队伍技能到坐标点(即冲锋战术)(Order=10, Sub=26)
	/// </summary>
	public class ZALSALIO_010_026_UseTeamSkillToPos : ALBasicProtocolPack._IALProtocolStructure
	{
		public byte getMainOrder() { return 10; }
		public byte getSubOrder() { return 26; }
		private int groupId = 0;
		private long opBattleTickTime = 0;
		private long skillId = 0;
		/// <summary>
		/// Coordinates are plain ints, written and read as 4-byte ints by PutUnzipBuf and
		/// ReadUnzipBuf.
		/// </summary>
		private int x = 0;
		private int y = 0;

	public ZALSALIO_010_026_UseTeamSkillToPos()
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
	public long getSkillId()
	{
		return skillId;
	}
	public void setSkillId(long _skillId)
	{
		 skillId = _skillId;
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
		size += 16;
		return size;
	}
	public int GetFullPackBufSize()
	{
		int size = 0;
		size += 2;
		size += 4;
		size += 8;
		size += 16;
		return size;
	}
	/// <summary>
	/// Order is int group id, long tick time, long skill id, int x, int y; it must match
	/// PutUnzipBuf.
	/// </summary>
	public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		groupId = _buf.getInt();
		opBattleTickTime = _buf.getLong();
		skillId = _buf.getLong();
		x = _buf.getInt();
		y = _buf.getInt();
	}
	/// <summary>
	/// Writes the body in the same order that ReadUnzipBuf reads it.
	/// </summary>
	public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		 _buf.putInt(groupId);
		 _buf.putLong(opBattleTickTime);
		 _buf.putLong(skillId);
		 _buf.putInt(x);
		 _buf.putInt(y);
	}
	public byte[] makeFullPackage()
	{
		int size = GetBufSize() + 2;

		// The buffer size comes from GetBufSize plus 2 for the order bytes.
		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		// Writes the main and sub order bytes before the body.
		retBuf.put(10);
		retBuf.put(26);
		PutUnzipBuf(retBuf);
		return retBuf.getBuf();
	}
	public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		// A null buffer makes this a no-op.
		if (_recBuf == null)
		{
			return;
		}
		_recBuf.put(10);
		_recBuf.put(26);
		PutUnzipBuf(_recBuf);
	}
	/// <summary>
	/// Writes the body only, so the receiver must know from context that this is sub order 26.
	/// </summary>
	public byte[] makePackage()
	{
		int size = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		PutUnzipBuf(retBuf);
		return retBuf.getBuf();
	}
	/// <summary>
	/// Expects body bytes only, not a package that starts with order bytes.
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
