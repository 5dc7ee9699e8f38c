/*
 * Encodes and decodes a request that has main order 7 and sub order 9, whose single field is a
 * search string. Unlike the fixed-size requests, its body length depends on the text. So
 * GetBufSize asks ALProtocolCommon.GetStringBufSize for the encoded size, and makeFullPackage adds
 * two bytes for the order bytes.
 */
using System;
using ALBasicProtocolPack;
namespace OBLANOR.p007_FriendOp
{
	//查找好友，并添加请求
	public class OBLANOR_007_009_ReqSearchAndApplyForFriend : _IALProtocolStructure{
		private System.String searchTxt;
		public OBLANOR_007_009_ReqSearchAndApplyForFriend()
		{
			searchTxt = String.Empty;
		}
		public byte getMainOrder()
		{
			return 7;
		}
		public byte getSubOrder()
		{
			return 9;
		}
		//查找字符串
		public System.String getSearchTxt()
		{
			return searchTxt;
		}
		//查找字符串
		public void setSearchTxt(System.String _searchTxt)
		{
			searchTxt = _searchTxt;
		}
		public int GetBufSize()
		{
			// Starts at 0 because the only field has no fixed width; the string's encoded size is
			// added next.
			int _byteCount = 0;
			 // pos = 0 变长字段字符串 searchTxt
			_byteCount += ALProtocolCommon.GetStringBufSize(searchTxt);
			return _byteCount;
		}
		public int GetFullPackBufSize()
		{
			int _byteCount = 2;
			//协议长度
			 // pos = 0 变长字段字符串 searchTxt
			_byteCount += ALProtocolCommon.GetStringBufSize(searchTxt);
			return _byteCount;
		}
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			searchTxt = _buf.getString();
		}
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// putString and getString are a pair that fixes how the string is encoded. The size
			// from GetStringBufSize has to match what putString writes, or the allocated buffer
			// will be the wrong length.
			_buf.putString(searchTxt);
		}
		public byte[] makeFullPackage()
		{
			int _ByteCount = GetBufSize() + 2;
			ALProtocolBuf _sendbuf = ALProtocolBuf.allocate(_ByteCount);
			_sendbuf.put(((byte)(7)));
			_sendbuf.put(((byte)(9)));
			PutUnzipBuf(_sendbuf);
			return _sendbuf.getBuf();
		}
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if(_recBuf == null)
			{
				return;
			}
			_recBuf.put(((byte)(7)));
			_recBuf.put(((byte)(9)));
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
