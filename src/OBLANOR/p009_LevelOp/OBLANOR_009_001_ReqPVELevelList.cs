// Auto Generated Code By Tool, don't modify it
namespace OBLANOR.p009_LevelOp
{
	/// <summary>
	/// Request with no body: the packet is only the two order bytes, main 9 and sub 1. The same two
	/// bytes are written out literally in both makeFullPackage overloads, so all three places must
	/// change together.
	/// </summary>
	public class OBLANOR_009_001_ReqPVELevelList : ALBasicProtocolPack._IALProtocolStructure
	{
		public OBLANOR_009_001_ReqPVELevelList()
		{
		}
		public byte getMainOrder()
		{
			return 9;
		}
		public byte getSubOrder()
		{
			return 1;
		}
		
		public int GetBufSize()
		{
			int bufSize = 0;
			return bufSize;
		}
		public int GetFullPackBufSize()
		{
			// Full size is the body size plus the two order bytes: 0 + 2 = 2.
			int bufSize= 2;
			return bufSize;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
		}
		public byte[] makeFullPackage()
		{
			int allSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf subBuf= ALBasicProtocolPack.ALProtocolBuf.allocate(allSize);
			subBuf.put(9);
			subBuf.put(1);
			PutUnzipBuf(subBuf);
			return subBuf.getBuf();
		}
		//similar to upper,but as a member func
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null target buffer is skipped silently, so nothing is written and nothing is
			// reported to the caller.
			if(_recBuf==null)
			{
				return;
			}
			_recBuf.put(9);
			_recBuf.put(1);
			PutUnzipBuf(_recBuf);
		}
		
		//make a package does not include 2bytes main/sub order
		public byte[] makePackage()
		{
			// For this message the body is empty, so this allocates a zero-length buffer and
			// returns it with nothing written into it.
			int allSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _temBuf=ALBasicProtocolPack.ALProtocolBuf.allocate(allSize);
			PutUnzipBuf(_temBuf);
			return _temBuf.getBuf();
		}
		//read data  from buf
		public void readPackage(byte[] _buf)
		{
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
