/*
 * OBLANOR_001_006_ReqLookUpOtherPlayerInfo.cs
 * 请求查看其他玩家信息
 */
using ALBasicProtocolPack;


namespace OBLANOR.p001_BasicOp
{
	/// <summary>
	/// Request for another player's details, identified on the wire by main order 1 and sub order
	/// 6; its body is one long, the UID.
	/// </summary>
	public class OBLANOR_001_006_ReqLookUpOtherPlayerInfo : _IALProtocolStructure
	{
		private long tUid;				// 玩家的UID

		public OBLANOR_001_006_ReqLookUpOtherPlayerInfo()
		{
			// A new instance sends UID zero unless setTUid is called before packing.
			tUid = 0L;
		}

		public byte getMainOrder()
		{
			return (byte)1;
		}

		public byte getSubOrder()
		{
			return (byte)6;
		}


		public long getTUid()
		{
			return tUid;
		}

		public void setTUid(long _tUid)
		{
			tUid = _tUid;
		}

		// 取得数据缓冲长度
		public int GetBufSize()
		{
			// Eight bytes for the single long that PutUnzipBuf writes; this must change together
			// with ReadUnzipBuf and PutUnzipBuf if a field is added.
			int nLen = 8;
			return nLen;
		}

		// 取得数据包长度
		public int GetFullPackBufSize()
		{
			// The 8 body bytes plus the two order bytes that makeFullPackage writes first, 10 in
			// all.
			int nLen = 10;
			return nLen;
		}

		// 从发送/接收缓冲区中读取协议内容（由程序自动调用）
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			tUid = _buf.getLong();
		}

		// 将协议内容写入发送/接收缓冲区(由程序自动调用)
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(tUid);
		}

		// 将协议全部内容打包并返回打包后的内容
		public byte[] makeFullPackage()
		{
			//预测需要的内存大小
			int nTotalPackSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(nTotalPackSize);

			//增加离散抽取的包头内容(用于协议解析匹配)
			buf.put(getMainOrder());
			// The main order then the sub order must come before the body, because the reader
			// matches on this two-byte prefix before it parses any fields.
			buf.put(getSubOrder());

			//继续增加包体内容
			PutUnzipBuf(buf);

			return buf.getBuf();
		}
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored, so nothing is written and the caller gets no error.
			if(_recBuf == null) {
				return;
			}
			//增加离散抽取的包头内容(用于协议解析匹配)
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());

			//继续增加包体内容
			PutUnzipBuf(_recBuf);
		}

		// 将协议主体内容打包
		public byte[] makePackage()
		{
			//预测需要的内存大小
			int nTotalPackSize = GetBufSize();
			ALProtocolBuf buf = ALProtocolBuf.allocate(nTotalPackSize);

			//增加包体内容
			PutUnzipBuf(buf);

			return buf.getBuf();
		}

		// 将[协议主体内容]的byte数组解析为本协议结构
		public void readPackage(byte[] _buf)
		{
			//生成内存并解析
			ALProtocolBuf buf = new ALProtocolBuf(_buf);
			// The array must hold the body alone, as makePackage returns it. If it holds the
			// output of makeFullPackage, the two order bytes are read as the start of the UID.
			ReadUnzipBuf(buf);
		}

		// 将[协议主体内容]的ALProtocolBuf解析为本协议结构
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
