/*
 * Carries a request to place a hero building, with order bytes 10 and 19. Its 28-byte body has the
 * same layout as sub order 18, with heroId in the slot that message uses for the building actor
 * id. The setters fill the five fields, and PutUnzipBuf and ReadUnzipBuf move them in one fixed
 * order: group id, tick time, hero id, x, y.
 */
namespace ZALSALIO.p010_BattleOp
{
	public class ZALSALIO_010_019_PutHeroBuilding : ALBasicProtocolPack._IALProtocolStructure
	{
		private int groupId;
		private long opBattleTickTime;
		/// <summary>
		/// Occupies the third slot on the wire, as an 8-byte long.
		/// </summary>
		private long heroId;
		private int putX;
		private int putY;
		public ZALSALIO_010_019_PutHeroBuilding()
		{
			this.groupId = 0;	//组ID
			this.opBattleTickTime = 0L;	//客户端用TimeStep上传的服务器时间，用于操作回退
			this.heroId = 0L;
			this.putX = 0;	//建筑放置的位置X坐标
			this.putY = 0;	//建筑放置的位置Y坐标
		}
		public byte getMainOrder()
		{
			//协议的主序号
			return 10;
		}
		public byte getSubOrder()
		{
			//协议的子序号
			return 19;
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
		public long getHeroId()
		{
			return this.heroId;
		}
		public void setHeroId(long _heroId)
		{
			this.heroId = _heroId;
		}
		public int getPutX()
		{
			return this.putX;
		}
		public void setPutX(int _putX)
		{
			this.putX = _putX;
		}
		public int getPutY()
		{
			return this.putY;
		}
		public void setPutY(int _putY)
		{
			this.putY = _putY;
		}
		/// <summary>
		/// 4 (groupId) + 8 (opBattleTickTime) + 8 (heroId) + 4 (putX) + 4 (putY) = 28.
		/// </summary>
		public int GetBufSize()
		{
			int bufSize = 28;
			return bufSize;
		}
		/// <summary>
		/// 28 plus the 2 order bytes.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int bufSize = 30;
			return bufSize;
		}
		/// <summary>
		/// The field order must match PutUnzipBuf, because decoding relies only on position.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.groupId = _buf.getInt();
			this.opBattleTickTime = _buf.getLong();
			this.heroId = _buf.getLong();
			this.putX = _buf.getInt();
			this.putY = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.groupId);
			_buf.putLong(this.opBattleTickTime);
			_buf.putLong(this.heroId);
			_buf.putInt(this.putX);
			_buf.putInt(this.putY);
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
		/// Returns without writing when the buffer is null. Otherwise it appends the order bytes
		/// and the body.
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
		/// Reads the body as makePackage writes it. Nothing here skips order bytes.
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
