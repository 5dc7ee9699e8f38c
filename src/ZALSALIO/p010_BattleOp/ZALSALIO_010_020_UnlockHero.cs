/*
 * Carries a request to unlock a hero, with order bytes 10 and 20. The body is a fixed 20 bytes:
 * group id, battle tick time and the hero's actor id. The fields are set through the setters, and
 * PutUnzipBuf and ReadUnzipBuf move them in that same order.
 */
namespace ZALSALIO.p010_BattleOp
{
	public class ZALSALIO_010_020_UnlockHero : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// Written first, as a 4-byte int.
		/// </summary>
		private int groupId;
		/// <summary>
		/// Written second, as an 8-byte long.
		/// </summary>
		private long opBattleTickTime;
		/// <summary>
		/// Written last, as an 8-byte long.
		/// </summary>
		private long heroActorId;
		public ZALSALIO_010_020_UnlockHero()
		{
			this.groupId = 0;
			this.opBattleTickTime = 0L;
			this.heroActorId = 0L;
		}
		public byte getMainOrder()
		{
			//协议的主序号
			return 10;
		}
		public byte getSubOrder()
		{
			//协议的子序号
			return 20;
		}
		public int getGroupId()
		{
			return this.groupId;
		}
		public void setGroupId(int _groupId)
		{
			this.groupId = _groupId;
		}
		public long getOpBattleTickTime()
		{
			return this.opBattleTickTime;
		}
		public void setOpBattleTickTime(long _opBattleTickTime)
		{
			this.opBattleTickTime = _opBattleTickTime;
		}
		public long getHeroActorId()
		{
			return this.heroActorId;
		}
		public void setHeroActorId(long _heroActorId)
		{
			this.heroActorId = _heroActorId;
		}
		/// <summary>
		/// 4 (groupId) + 8 (opBattleTickTime) + 8 (heroActorId) = 20.
		/// </summary>
		public int GetBufSize()
		{
			int bufSize = 20;
			return bufSize;
		}
		/// <summary>
		/// 20 plus the 2 order bytes.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int bufSize = 22;
			return bufSize;
		}
		/// <summary>
		/// Reads the three fields positionally, in PutUnzipBuf's order.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.groupId = _buf.getInt();
			this.opBattleTickTime = _buf.getLong();
			this.heroActorId = _buf.getLong();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.groupId);
			_buf.putLong(this.opBattleTickTime);
			_buf.putLong(this.heroActorId);
		}
		public byte[] makeFullPackage()
		{
			int bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			_recBuf.put(this.getMainOrder());
			_recBuf.put(this.getSubOrder());
			this.PutUnzipBuf(_recBuf);
			return _recBuf.getBuf();
		}
		/// <summary>
		/// A null buffer returns silently. Otherwise the order bytes and the 20-byte body are
		/// appended.
		/// </summary>
		public void makeFullPackage( ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put(this.getMainOrder());
			_recBuf.put(this.getSubOrder());
			this.PutUnzipBuf(_recBuf);
		}
		public byte[] makePackage()
		{
			int bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			this.PutUnzipBuf(_recBuf);
			return _recBuf.getBuf();
		}
		/// <summary>
		/// Expects the 20-byte body with no leading order bytes.
		/// </summary>
		public void readPackage( byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			this.ReadUnzipBuf(buf);
		}
		public void readPackage( ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}
	}
}
