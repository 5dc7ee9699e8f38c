// Auto Generated Code By Tool, don't modify it
namespace OBLANOR.p010_BattleOp
{
	/// <summary>
	/// Battle message with main order 10 and sub order 13 carrying clientOpSerialize,
	/// actorSerialize and operationId; the 20-byte body is identical in layout to the cancel
	/// message, which differs only by sub order 14.
	/// </summary>
	public class OBLANOR_010_013_DoActorOperation : ALBasicProtocolPack._IALProtocolStructure
	{
		private long clientOpSerialize;
		private long actorSerialize;
		private int operationId;
		public OBLANOR_010_013_DoActorOperation()
		{
			clientOpSerialize = 0;
			actorSerialize = 0;
			operationId = 0;
		}
		public byte getMainOrder()
		{
			return 10;
		}
		public byte getSubOrder()
		{
			return 13;
		}
		public long  getClientOpSerialize()
		{
			return clientOpSerialize;
		}
		public void  setClientOpSerialize(long _clientOpSerialize)
		{
			clientOpSerialize = _clientOpSerialize;
		}
		public long  getActorSerialize()
		{
			return actorSerialize;
		}
		public void  setActorSerialize(long _actorSerialize)
		{
			actorSerialize = _actorSerialize;
		}
		public int  getOperationId()
		{
			return operationId;
		}
		/// <summary>
		/// Stored as given; no check that the id is valid.
		/// </summary>
		public void  setOperationId(int _operationId)
		{
			operationId = _operationId;
		}
		
		public int GetBufSize()
		{
			// Two longs and one int: 8 + 8 + 4 = 20.
			int bufSize = 20;
			return bufSize;
		}
		public int GetFullPackBufSize()
		{
			// 20 plus the 2 order bytes; hard-coded, kept in step with GetBufSize by hand.
			int bufSize= 22;
			return bufSize;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// Must follow the write order in PutUnzipBuf: the two longs first, then the int.
			clientOpSerialize = _buf.getLong();
			actorSerialize = _buf.getLong();
			operationId = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(clientOpSerialize);
			_buf.putLong(actorSerialize);
			_buf.putInt(operationId);
		}
		public byte[] makeFullPackage()
		{
			int allSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf subBuf= ALBasicProtocolPack.ALProtocolBuf.allocate(allSize);
			// Full package is 10, 13, then the 20-byte body, 22 bytes.
			subBuf.put(10);
			subBuf.put(13);
			PutUnzipBuf(subBuf);
			return subBuf.getBuf();
		}
		//similar to upper,but as a member func
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is skipped silently.
			if(_recBuf==null)
			{
				return;
			}
			_recBuf.put(10);
			_recBuf.put(13);
			PutUnzipBuf(_recBuf);
		}
		
		//make a package does not include 2bytes main/sub order
		public byte[] makePackage()
		{
			int allSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _temBuf=ALBasicProtocolPack.ALProtocolBuf.allocate(allSize);
			PutUnzipBuf(_temBuf);
			return _temBuf.getBuf();
		}
		//read data  from buf
		public void readPackage(byte[] _buf)
		{
			// The array is read from its start as body only, matching makePackage output.
			ALBasicProtocolPack.ALProtocolBuf subBuf= new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(subBuf);
		}
		
		//read data  from buf
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
