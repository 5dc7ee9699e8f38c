// Auto Generated Code By Tool, don't modify it
namespace OBLANOR.p010_BattleOp
{
	/// <summary>
	/// Battle message with main order 10 and sub order 10 carrying clientOpSerialize, actorId,
	/// actorCount, putX and putY; the 28-byte body is two longs followed by three ints.
	/// </summary>
	public class OBLANOR_010_010_PutActor : ALBasicProtocolPack._IALProtocolStructure
	{
		private long clientOpSerialize;
		private long actorId;
		private int actorCount;
		private int putX;
		private int putY;
		public OBLANOR_010_010_PutActor()
		{
			clientOpSerialize = 0;
			actorId = 0;
			actorCount = 0;
			putX = 0;
			putY = 0;
		}
		public byte getMainOrder()
		{
			return 10;
		}
		public byte getSubOrder()
		{
			return 10;
		}
		public long  getClientOpSerialize()
		{
			return clientOpSerialize;
		}
		public void  setClientOpSerialize(long _clientOpSerialize)
		{
			clientOpSerialize = _clientOpSerialize;
		}
		public long  getActorId()
		{
			return actorId;
		}
		public void  setActorId(long _actorId)
		{
			actorId = _actorId;
		}
		public int  getActorCount()
		{
			return actorCount;
		}
		public void  setActorCount(int _actorCount)
		{
			// Stored as given; zero or negative counts are not rejected here and are written out
			// unchanged.
			actorCount = _actorCount;
		}
		public int  getPutX()
		{
			return putX;
		}
		public void  setPutX(int _putX)
		{
			putX = _putX;
		}
		public int  getPutY()
		{
			return putY;
		}
		public void  setPutY(int _putY)
		{
			putY = _putY;
		}
		
		public int GetBufSize()
		{
			// 8 + 8 for the two longs plus 4 + 4 + 4 for actorCount, putX and putY gives 28.
			int bufSize = 28;
			return bufSize;
		}
		public int GetFullPackBufSize()
		{
			// 28 plus the 2 order bytes; hard-coded, so it must change together with GetBufSize.
			int bufSize= 30;
			return bufSize;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// Field order must match PutUnzipBuf: the three ints share one size, so a mismatch
			// would move the count into a coordinate with no error.
			clientOpSerialize = _buf.getLong();
			actorId = _buf.getLong();
			actorCount = _buf.getInt();
			putX = _buf.getInt();
			putY = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(clientOpSerialize);
			_buf.putLong(actorId);
			_buf.putInt(actorCount);
			_buf.putInt(putX);
			_buf.putInt(putY);
		}
		public byte[] makeFullPackage()
		{
			int allSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf subBuf= ALBasicProtocolPack.ALProtocolBuf.allocate(allSize);
			// Main and sub order are both 10, so the package starts 10, 10; the first byte is the
			// main order.
			subBuf.put(10);
			subBuf.put(10);
			PutUnzipBuf(subBuf);
			return subBuf.getBuf();
		}
		//similar to upper,but as a member func
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// Returns silently on a null buffer.
			if(_recBuf==null)
			{
				return;
			}
			_recBuf.put(10);
			_recBuf.put(10);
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
			// The array is read from its start as body only, the 28 bytes that makePackage
			// produces.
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
