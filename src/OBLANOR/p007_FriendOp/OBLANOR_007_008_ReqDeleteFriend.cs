/*
 * Encodes and decodes a request that has main order 7 and sub order 8 and carries the 64-bit uid
 * of the friend to remove. The uid starts at 0 and keeps whatever setUid or the last read stored,
 * so one instance can be reused for several packets.
 */
using System;
using ALBasicProtocolPack;
namespace OBLANOR.p007_FriendOp
{
	//删除好友
	public class OBLANOR_007_008_ReqDeleteFriend : _IALProtocolStructure{
		private System.Int64 uid;
		public OBLANOR_007_008_ReqDeleteFriend()
		{
			uid = 0;
		}
		public byte getMainOrder()
		{
			return 7;
		}
		public byte getSubOrder()
		{
			return 8;
		}
		//要删除的玩家uid
		public System.Int64 getUid()
		{
			return uid;
		}
		//要删除的玩家uid
		public void setUid(System.Int64 _uid)
		{
			uid = _uid;
		}
		public int GetBufSize()
		{
			int _byteCount = 8;
			// pos = 0 占8字节 uid
			return _byteCount;
		}
		public int GetFullPackBufSize()
		{
			int _byteCount = 10;
			//协议长度
			// pos = 0 占8字节 uid
			return _byteCount;
		}
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			uid = _buf.getLong();
		}
		/// <summary>
		/// Writes only the uid. Callers who need the header use makeFullPackage, which puts 7 and 8
		/// first.
		/// </summary>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(uid);
		}
		public byte[] makeFullPackage()
		{
			int _ByteCount = GetBufSize() + 2;
			ALProtocolBuf _sendbuf = ALProtocolBuf.allocate(_ByteCount);
			_sendbuf.put(((byte)(7)));
			_sendbuf.put(((byte)(8)));
			PutUnzipBuf(_sendbuf);
			return _sendbuf.getBuf();
		}
		/// <summary>
		/// Writes 10 bytes into the caller's buffer, or nothing if the buffer is null.
		/// </summary>
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if(_recBuf == null)
			{
				return;
			}
			_recBuf.put(((byte)(7)));
			_recBuf.put(((byte)(8)));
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
