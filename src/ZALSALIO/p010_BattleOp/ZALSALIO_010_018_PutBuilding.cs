/*
 * Carries a request to place a building at a grid point, with order bytes 10 and 18. The body is a
 * fixed 28 bytes: group id, battle tick time, building actor id, and the x and y coordinates.
 * Callers set the fields, then call makePackage for the body or makeFullPackage for order bytes
 * plus body. ReadUnzipBuf restores the fields in the same order PutUnzipBuf writes them.
 */
namespace ZALSALIO.p010_BattleOp
{
	public class ZALSALIO_010_018_PutBuilding : ALBasicProtocolPack._IALProtocolStructure
	{
		private int groupId;
		private long opBattleTickTime;
		private long buildingActorId;
		private int putX;
		private int putY;
		public ZALSALIO_010_018_PutBuilding()
		{
			this.groupId = 0;	//组ID
			this.opBattleTickTime = 0L;	//客户端用TimeStep上传的服务器时间，用于操作回退
			this.buildingActorId = 0L;	//建筑的ActorID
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
			return 18;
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
		public long getBuildingActorId()
		{
			return this.buildingActorId;
		}
		public void setBuildingActorId(long _buildingActorId)
		{
			this.buildingActorId = _buildingActorId;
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
		/// 4 (groupId) + 8 (opBattleTickTime) + 8 (buildingActorId) + 4 (putX) + 4 (putY) = 28.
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
		/// putX is read before putY. Reversing either side alone would swap the coordinates.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.groupId = _buf.getInt();
			this.opBattleTickTime = _buf.getLong();
			this.buildingActorId = _buf.getLong();
			this.putX = _buf.getInt();
			this.putY = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.groupId);
			_buf.putLong(this.opBattleTickTime);
			_buf.putLong(this.buildingActorId);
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
		/// A null buffer is ignored. Otherwise the main order, the sub order and the 28-byte body
		/// are appended.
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
		/// <summary>
		/// Writes only the 28-byte body into a buffer sized by GetBufSize.
		/// </summary>
		public byte[] makePackage()
		{
			int bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			this.PutUnzipBuf(_recBuf);
			return _recBuf.getBuf();
		}
		/// <summary>
		/// Expects makePackage output. A full package's leading order bytes would shift every
		/// field.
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
