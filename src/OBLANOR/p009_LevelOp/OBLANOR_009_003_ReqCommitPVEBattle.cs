// Auto Generated Code By Tool, don't modify it
namespace OBLANOR.p009_LevelOp
{
	/// <summary>
	/// Request with main order 9 and sub order 3 carrying levelId, res and useTime; the 16-byte
	/// body is one long then two ints, in the order PutUnzipBuf writes and ReadUnzipBuf reads them.
	/// </summary>
	public class OBLANOR_009_003_ReqCommitPVEBattle : ALBasicProtocolPack._IALProtocolStructure
	{
		private long levelId;
		private int res;
		private int useTime;
		public OBLANOR_009_003_ReqCommitPVEBattle()
		{
			levelId = 0;
			res = 0;
			useTime = 0;
		}
		public byte getMainOrder()
		{
			return 9;
		}
		public byte getSubOrder()
		{
			return 3;
		}
		public long  getLevelId()
		{
			return levelId;
		}
		public void  setLevelId(long _levelId)
		{
			levelId = _levelId;
		}
		public int  getRes()
		{
			return res;
		}
		/// <summary>
		/// Stored as given; no range check is made on res here or when it is written out.
		/// </summary>
		public void  setRes(int _res)
		{
			res = _res;
		}
		public int  getUseTime()
		{
			return useTime;
		}
		public void  setUseTime(int _useTime)
		{
			useTime = _useTime;
		}
		
		public int GetBufSize()
		{
			// 8 for levelId plus 4 each for res and useTime: 8 + 4 + 4 = 16.
			int bufSize = 16;
			return bufSize;
		}
		public int GetFullPackBufSize()
		{
			// Fixed at 16 plus the 2 order bytes; keep in step with GetBufSize when fields change.
			int bufSize= 18;
			return bufSize;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// Read order must mirror PutUnzipBuf exactly, or res and useTime would silently take
			// each other's bytes.
			levelId = _buf.getLong();
			res = _buf.getInt();
			useTime = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(levelId);
			_buf.putInt(res);
			_buf.putInt(useTime);
		}
		public byte[] makeFullPackage()
		{
			int allSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf subBuf= ALBasicProtocolPack.ALProtocolBuf.allocate(allSize);
			// The full package is 9, 3, then the 16 payload bytes, 18 in all.
			subBuf.put(9);
			subBuf.put(3);
			PutUnzipBuf(subBuf);
			return subBuf.getBuf();
		}
		//similar to upper,but as a member func
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null target returns without writing anything.
			if(_recBuf==null)
			{
				return;
			}
			_recBuf.put(9);
			_recBuf.put(3);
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
			// Reads from the start of the array with no header skip, so it expects the 16-byte
			// body from makePackage, not the 18-byte full package.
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
