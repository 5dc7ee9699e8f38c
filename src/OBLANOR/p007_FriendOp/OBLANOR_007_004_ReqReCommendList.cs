/*
 * Serializes a request that has main order 7, sub order 4 and no fields. GetBufSize is 0,
 * GetFullPackBufSize is 2, and both the read and write helpers are empty.
 */
using ALBasicProtocolPack;
namespace OBLANOR.p007_FriendOp
{
	//请求推荐好友
	public class OBLANOR_007_004_ReqReCommendList : _IALProtocolStructure{
		public OBLANOR_007_004_ReqReCommendList()
		{
		}
		public byte getMainOrder()
		{
			return 7;
		}
		public byte getSubOrder()
		{
			return 4;
		}
		public int GetBufSize()
		{
			int _byteCount = 0;
			return _byteCount;
		}
		public int GetFullPackBufSize()
		{
			int _byteCount = 2;
			//协议长度
			return _byteCount;
		}
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
		}
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
		}
		public byte[] makeFullPackage()
		{
			// This gives 0 + 2 = 2 bytes, filled with 7 and then 4, with nothing after.
			int _ByteCount = GetBufSize() + 2;
			ALProtocolBuf _sendbuf = ALProtocolBuf.allocate(_ByteCount);
			_sendbuf.put(((byte)(7)));
			_sendbuf.put(((byte)(4)));
			PutUnzipBuf(_sendbuf);
			return _sendbuf.getBuf();
		}
		/// <summary>
		/// Writes into the caller's buffer instead of allocating a new one. A null argument makes
		/// it return before writing anything.
		/// </summary>
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if(_recBuf == null)
			{
				return;
			}
			_recBuf.put(((byte)(7)));
			_recBuf.put(((byte)(4)));
			PutUnzipBuf(_recBuf);
		}
		public byte[] makePackage()
		{
			int _ByteCount = GetBufSize();
			ALProtocolBuf _sendbuf = ALProtocolBuf.allocate(_ByteCount);
			PutUnzipBuf(_sendbuf);
			return _sendbuf.getBuf();
		}
		public void readPackage(byte[] _buf)
		{
			// The body is empty, so nothing is read from the array.
			ALProtocolBuf _recBuf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(_recBuf);
		}
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
