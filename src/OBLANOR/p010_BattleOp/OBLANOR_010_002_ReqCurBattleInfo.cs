// Auto Generated Code By Tool, don't modify it
namespace OBLANOR.p010_BattleOp
{
	/// <summary>
	/// Request for the current battle state, identified by order bytes 10/2. It carries no fields,
	/// so only the order bytes are sent.
	/// </summary>
	public class OBLANOR_010_002_ReqCurBattleInfo : ALBasicProtocolPack._IALProtocolStructure
	{
		public OBLANOR_010_002_ReqCurBattleInfo()
		{
		}
		public byte getMainOrder()
		{
			return 10;
		}
		public byte getSubOrder()
		{
			return 2;
		}
		
		public int GetBufSize()
		{
			int bufSize = 0;
			return bufSize;
		}
		public int GetFullPackBufSize()
		{
			// Full size is 0 + 2 = 2 bytes.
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
			subBuf.put(10);
			subBuf.put(2);
			PutUnzipBuf(subBuf);
			return subBuf.getBuf();
		}
		//similar to upper,but as a member func
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer returns quietly and nothing is written.
			if(_recBuf==null)
			{
				return;
			}
			_recBuf.put(10);
			_recBuf.put(2);
			PutUnzipBuf(_recBuf);
		}
		
		//make a package does not include 2bytes main/sub order
		public byte[] makePackage()
		{
			// The body is empty, so the returned array has zero length.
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
