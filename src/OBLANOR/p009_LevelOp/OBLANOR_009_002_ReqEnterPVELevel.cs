// Auto Generated Code By Tool, don't modify it
namespace OBLANOR.p009_LevelOp
{
	/// <summary>
	/// Request with main order 9 and sub order 2 whose whole payload is one 64-bit levelId, so the
	/// body is 8 bytes and the full package is 10.
	/// </summary>
	public class OBLANOR_009_002_ReqEnterPVELevel : ALBasicProtocolPack._IALProtocolStructure
	{
		private long levelId;
		public OBLANOR_009_002_ReqEnterPVELevel()
		{
			levelId = 0;
		}
		public byte getMainOrder()
		{
			return 9;
		}
		public byte getSubOrder()
		{
			return 2;
		}
		public long  getLevelId()
		{
			return levelId;
		}
		public void  setLevelId(long _levelId)
		{
			levelId = _levelId;
		}
		
		public int GetBufSize()
		{
			// 8 is the width of the single long levelId; adding a field means raising this and
			// GetFullPackBufSize together.
			int bufSize = 8;
			return bufSize;
		}
		public int GetFullPackBufSize()
		{
			// Hard-coded as the 8-byte body plus the two order bytes, so it does not follow
			// GetBufSize by itself.
			int bufSize= 10;
			return bufSize;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			levelId = _buf.getLong();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(levelId);
		}
		public byte[] makeFullPackage()
		{
			int allSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf subBuf= ALBasicProtocolPack.ALProtocolBuf.allocate(allSize);
			// The two order bytes go first, then the payload: 9, 2, then the 8 levelId bytes.
			subBuf.put(9);
			subBuf.put(2);
			PutUnzipBuf(subBuf);
			return subBuf.getBuf();
		}
		//similar to upper,but as a member func
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null target buffer is skipped silently, with nothing written and no error.
			if(_recBuf==null)
			{
				return;
			}
			_recBuf.put(9);
			_recBuf.put(2);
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
			// No step skips the two order bytes, so the array is read from its start as payload,
			// matching makePackage output rather than makeFullPackage output.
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
