/*
 * Packs and unpacks the command that uses a team skill on a target actor, main order 10 and sub
 * order 25. Its fields are a group id, a battle tick time, a skill id and a target actor id.
 * PutUnzipBuf writes them in that order and ReadUnzipBuf reads them back the same way. The make
 * methods wrap that body with or without the two order bytes, and the read methods parse only the
 * body.
 */
namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// 使用队伍技能到Actor目标(Order=10, Sub=25)
	/// </summary>
	public class ZALSALIO_010_025_UseTeamSkillToActor : ALBasicProtocolPack._IALProtocolStructure
	{
		public byte getMainOrder() { return 10; }
		public byte getSubOrder() { return 25; }
		private int groupId = 0;
		private long opBattleTickTime = 0;
		private long skillId = 0;
		private long targetActorId = 0;

	public ZALSALIO_010_025_UseTeamSkillToActor()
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
	public long getTargetActorId()
	{
		return targetActorId;
	}
	public void setTargetActorId(long _targetActorId)
	{
		 targetActorId = _targetActorId;
	}
	/// <summary>
	/// One int and three longs: 4 + 8 + 8 + 8 = 28 bytes.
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
	/// Adds the 2 order bytes to the 28-byte body, giving 30.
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
	/// Reads int, long, long, long; this must stay in step with PutUnzipBuf.
	/// </summary>
	public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		groupId = _buf.getInt();
		opBattleTickTime = _buf.getLong();
		skillId = _buf.getLong();
		targetActorId = _buf.getLong();
	}
	public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		 _buf.putInt(groupId);
		 _buf.putLong(opBattleTickTime);
		 _buf.putLong(skillId);
		 _buf.putLong(targetActorId);
	}
	public byte[] makeFullPackage()
	{
		int size = GetBufSize() + 2;

		// Allocated at body size plus 2 so the order bytes and the full body fit.
		ALBasicProtocolPack.ALProtocolBuf retBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(size);
		retBuf.put(10);
		retBuf.put(25);
		PutUnzipBuf(retBuf);
		return retBuf.getBuf();
	}
	public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		// Does nothing for a null buffer; otherwise the caller's buffer needs room for
		// GetFullPackBufSize bytes.
		if (_recBuf == null)
		{
			return;
		}
		_recBuf.put(10);
		_recBuf.put(25);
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
	/// Parses straight from the given buffer, with no wrapping and no header skipping.
	/// </summary>
	public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
	{
		ReadUnzipBuf(_buf);
	}

};
}
