/*
 * Carries a request to cancel an actor operation. Its 24-byte body is group id, battle tick time,
 * actor serial and operation id, which is the same layout as sub order 13, so only the sub order
 * byte 14 tells the two messages apart. Callers set the fields, then call makePackage for the body
 * alone or makeFullPackage to put the two order bytes in front. ReadUnzipBuf decodes the fields in
 * the order PutUnzipBuf writes them.
 */
namespace ZALSALIO.p010_BattleOp
{
	public class ZALSALIO_010_014_CancelActorOperation : ALBasicProtocolPack._IALProtocolStructure
	{
		private int groupId;
		private long opBattleTickTime;
		private long actorSerialize;
		private int operationId;	//操作类型
		public ZALSALIO_010_014_CancelActorOperation()
		{
			this.groupId = 0;	//组ID
			this.opBattleTickTime = 0L;	//客户端用TimeStep上传的服务器时间，用于操作回退
			this.actorSerialize = 0L;	//操作演员
			this.operationId = 0;	//操作类型
		}
		public byte getMainOrder()
		{
			//协议的主序号
			return 10;
		}
		public byte getSubOrder()
		{
			//协议的子序号
			return 14;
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
		public long getActorSerialize()
		{
			return this.actorSerialize;
		}
		public void setActorSerialize(long _actorSerialize)
		{
			this.actorSerialize = _actorSerialize;
		}
		public int getOperationId()
		{
			return this.operationId;
		}
		public void setOperationId(int _operationId)
		{
			this.operationId = _operationId;
		}
		/// <summary>
		/// 4 + 8 + 8 + 4 = 24 bytes, matching the four puts in PutUnzipBuf one for one.
		/// </summary>
		public int GetBufSize()
		{
			int bufSize = 24;
			return bufSize;
		}
		/// <summary>
		/// 24 plus 2 order bytes. This equals the size makeFullPackage allocates.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int bufSize = 26;
			return bufSize;
		}
		/// <summary>
		/// Reads positionally, so any field added to PutUnzipBuf needs the same read at the same
		/// spot.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.groupId = _buf.getInt();
			this.opBattleTickTime = _buf.getLong();
			this.actorSerialize = _buf.getLong();
			this.operationId = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.groupId);
			_buf.putLong(this.opBattleTickTime);
			_buf.putLong(this.actorSerialize);
			_buf.putInt(this.operationId);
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
		/// A null buffer is ignored without error. Otherwise the main order, the sub order and then
		/// the body are appended to it.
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
		/// Decodes the body only. Give it makePackage output, not makeFullPackage output with its
		/// two leading order bytes.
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
