// Auto Generated Code By Tool, don't modify it
namespace OBLANOR.p010_BattleOp
{
	/// <summary>
	/// Battle message with main order 10 and sub order 6 carrying two 64-bit time tags,
	/// clientTimeTag then calServerTimeTag; the 16-byte body is written and read in that order.
	/// </summary>
	public class OBLANOR_010_006_BattleHeartPack : ALBasicProtocolPack._IALProtocolStructure
	{
		private long clientTimeTag;
		private long calServerTimeTag;
		public OBLANOR_010_006_BattleHeartPack()
		{
			clientTimeTag = 0;
			calServerTimeTag = 0;
		}
		public byte getMainOrder()
		{
			return 10;
		}
		public byte getSubOrder()
		{
			return 6;
		}
		public long  getClientTimeTag()
		{
			return clientTimeTag;
		}
		public void  setClientTimeTag(long _clientTimeTag)
		{
			clientTimeTag = _clientTimeTag;
		}
		public long  getCalServerTimeTag()
		{
			return calServerTimeTag;
		}
		public void  setCalServerTimeTag(long _calServerTimeTag)
		{
			calServerTimeTag = _calServerTimeTag;
		}
		
		public int GetBufSize()
		{
			// Two longs of 8 bytes each: 8 + 8 = 16.
			int bufSize = 16;
			return bufSize;
		}
		public int GetFullPackBufSize()
		{
			// 16 payload bytes plus the two order bytes; fixed, not derived from GetBufSize.
			int bufSize= 18;
			return bufSize;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// Both fields are longs, so swapping this order against PutUnzipBuf would raise no
			// error but would silently exchange the two tags.
			clientTimeTag = _buf.getLong();
			calServerTimeTag = _buf.getLong();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(clientTimeTag);
			_buf.putLong(calServerTimeTag);
		}
		public byte[] makeFullPackage()
		{
			int allSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf subBuf= ALBasicProtocolPack.ALProtocolBuf.allocate(allSize);
			// Full package: 10, 6, then clientTimeTag and calServerTimeTag, 18 bytes.
			subBuf.put(10);
			subBuf.put(6);
			PutUnzipBuf(subBuf);
			return subBuf.getBuf();
		}
		//similar to upper,but as a member func
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer makes this call a no-op.
			if(_recBuf==null)
			{
				return;
			}
			_recBuf.put(10);
			_recBuf.put(6);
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
			// No header skip here: the array is read as the 16-byte body only.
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
