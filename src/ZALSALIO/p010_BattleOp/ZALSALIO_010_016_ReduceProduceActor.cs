/*
 * Carries a request to reduce the count of a produced actor, with order bytes 10 and 16. The body
 * is a fixed 24 bytes of group id, battle tick time, actor id and num. It matches the add message
 * except that it has no newCount field. The setters fill the fields, and PutUnzipBuf and
 * ReadUnzipBuf move them in the same fixed order.
 */
namespace ZALSALIO.p010_BattleOp
{
	public class ZALSALIO_010_016_ReduceProduceActor : ALBasicProtocolPack._IALProtocolStructure
	{
		private int groupId;
		private long opBattleTickTime;
		private long actorId;
		private int num;
		public ZALSALIO_010_016_ReduceProduceActor()
		{
			this.groupId = 0;	//组ID
			this.opBattleTickTime = 0L;	//客户端用TimeStep上传的服务器时间，用于操作回退
			this.actorId = 0L;	//操作演员
			this.num = 0;	//操作数量
		}
		public byte getMainOrder()
		{
			//协议的主序号
			return 10;
		}
		public byte getSubOrder()
		{
			//协议的子序号
			return 16;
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
		public long getActorId()
		{
			return this.actorId;
		}
		public void setActorId(long _actorId)
		{
			this.actorId = _actorId;
		}
		public int getNum()
		{
			return this.num;
		}
		public void setNum(int _num)
		{
			this.num = _num;
		}
		/// <summary>
		/// 4 (groupId) + 8 (opBattleTickTime) + 8 (actorId) + 4 (num) = 24.
		/// </summary>
		public int GetBufSize()
		{
			int bufSize = 24;
			return bufSize;
		}
		/// <summary>
		/// 24 plus the 2 order bytes.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int bufSize = 26;
			return bufSize;
		}
		/// <summary>
		/// The field order must stay identical to PutUnzipBuf, since decoding is purely positional.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.groupId = _buf.getInt();
			this.opBattleTickTime = _buf.getLong();
			this.actorId = _buf.getLong();
			this.num = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.groupId);
			_buf.putLong(this.opBattleTickTime);
			_buf.putLong(this.actorId);
			_buf.putInt(this.num);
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
		/// Does nothing on a null buffer. Otherwise it appends the order bytes and then the body.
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
		/// Reads the body layout from makePackage. The order bytes are not expected here.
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
