/*
 * Carries a request to add a count of a produced actor, with order bytes 10 and 15. The body is a
 * fixed 28 bytes: group id, battle tick time, actor id, newCount and num. Callers fill the fields
 * with the setters, then serialize them with makePackage or makeFullPackage. ReadUnzipBuf decodes
 * the fields in the same positional order that PutUnzipBuf writes them.
 */
namespace ZALSALIO.p010_BattleOp
{
	public class ZALSALIO_010_015_AddProduceActor : ALBasicProtocolPack._IALProtocolStructure
	{
		private int groupId;
		private long opBattleTickTime;
		private long actorId;
		/// <summary>
		/// The fourth field on the wire. It is written as a 4-byte int between actorId and num.
		/// </summary>
		private int newCount;
		private int num;
		public ZALSALIO_010_015_AddProduceActor()
		{
			this.groupId = 0;	//组ID
			this.opBattleTickTime = 0L;	//客户端用TimeStep上传的服务器时间，用于操作回退
			this.actorId = 0L;	//操作演员
			this.newCount = 0;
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
			return 15;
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
		public int getNewCount()
		{
			return this.newCount;
		}
		public void setNewCount(int _newCount)
		{
			this.newCount = _newCount;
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
		/// The body is 4 (groupId) + 8 (opBattleTickTime) + 8 (actorId) + 4 (newCount) + 4 (num) =
		/// 28. This is 4 more than the reduce message because of newCount.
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
		/// Reads the fields in exactly the order PutUnzipBuf writes them. newCount must come before
		/// num, or the two would swap values.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.groupId = _buf.getInt();
			this.opBattleTickTime = _buf.getLong();
			this.actorId = _buf.getLong();
			this.newCount = _buf.getInt();
			this.num = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.groupId);
			_buf.putLong(this.opBattleTickTime);
			_buf.putLong(this.actorId);
			_buf.putInt(this.newCount);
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
		/// A null buffer returns silently. Otherwise the two order bytes and then the body are
		/// appended to it.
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
		/// Decodes the body only, as makePackage writes it, with no leading order bytes.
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
