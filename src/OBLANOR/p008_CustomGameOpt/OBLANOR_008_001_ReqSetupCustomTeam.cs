/*
 * Encodes and decodes a request that has main order 8 and sub order 1 and carries a single 64-bit
 * dugeonId. The body is that long alone, so a package is 8 bytes without the order bytes and 10
 * bytes with them. readPackage expects only the body.
 */
using System;
using ALBasicProtocolPack;
namespace OBLANOR.p008_CustomGameOpt
{
	//设置自定义队伍
	public class OBLANOR_008_001_ReqSetupCustomTeam : _IALProtocolStructure{
		private System.Int64 dugeonId;
		public OBLANOR_008_001_ReqSetupCustomTeam()
		{
			dugeonId = 0;
		}
		public byte getMainOrder()
		{
			return 8;
		}
		public byte getSubOrder()
		{
			return 1;
		}
		//副本ID
		public System.Int64 getDugeonId()
		{
			return dugeonId;
		}
		//副本ID
		public void setDugeonId(System.Int64 _dugeonId)
		{
			dugeonId = _dugeonId;
		}
		public int GetBufSize()
		{
			int _byteCount = 8;
			// pos = 0 占8字节 dugeonId
			return _byteCount;
		}
		public int GetFullPackBufSize()
		{
			int _byteCount = 10;
			//协议长度
			// pos = 0 占8字节 dugeonId
			return _byteCount;
		}
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			dugeonId = _buf.getLong();
		}
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(dugeonId);
		}
		public byte[] makeFullPackage()
		{
			// For dugeonId 3, this gives 8 + 2 = 10 bytes, laid out as 8, 1 and then the eight
			// bytes of 3.
			int _ByteCount = GetBufSize() + 2;
			ALProtocolBuf _sendbuf = ALProtocolBuf.allocate(_ByteCount);
			_sendbuf.put(((byte)(8)));
			_sendbuf.put(((byte)(1)));
			PutUnzipBuf(_sendbuf);
			return _sendbuf.getBuf();
		}
		/// <summary>
		/// Adds the same 10 bytes to the caller's buffer. A null buffer is ignored without an
		/// error.
		/// </summary>
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if(_recBuf == null)
			{
				return;
			}
			_recBuf.put(((byte)(8)));
			_recBuf.put(((byte)(1)));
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
			ALProtocolBuf _recBuf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(_recBuf);
		}
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
