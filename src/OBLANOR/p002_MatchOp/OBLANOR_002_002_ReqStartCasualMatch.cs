/*
 * OBLANOR_002_002_ReqStartCasualMatch.cs
 * 请求开始休闲匹配
 */
using ALBasicProtocolPack;


namespace OBLANOR.p002_MatchOp
{
	/// <summary>
	/// Request sent under main order 2 and sub order 2. Its body is the one long casualMatch.
	/// </summary>
	public class OBLANOR_002_002_ReqStartCasualMatch : _IALProtocolStructure
	{
		private long casualMatch;				// 休闲匹配ID

		public OBLANOR_002_002_ReqStartCasualMatch()
		{
			// Stays zero until setCasualMatch is called.
			casualMatch = 0L;
		}

		public byte getMainOrder()
		{
			return (byte)2;
		}

		public byte getSubOrder()
		{
			return (byte)2;
		}


		public long getCasualMatch()
		{
			return casualMatch;
		}

		public void setCasualMatch(long _casualMatch)
		{
			casualMatch = _casualMatch;
		}

		// 取得数据缓冲长度
		public int GetBufSize()
		{
			// 8 bytes for the long.
			int nLen = 8;
			return nLen;
		}

		// 取得数据包长度
		public int GetFullPackBufSize()
		{
			// 8 + 2 = 10, which is the length of the array that makeFullPackage returns.
			int nLen = 10;
			return nLen;
		}

		// 从发送/接收缓冲区中读取协议内容（由程序自动调用）
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			casualMatch = _buf.getLong();
		}

		// 将协议内容写入发送/接收缓冲区(由程序自动调用)
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(casualMatch);
		}

		// 将协议全部内容打包并返回打包后的内容
		public byte[] makeFullPackage()
		{
			//预测需要的内存大小
			int nTotalPackSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(nTotalPackSize);

			//增加离散抽取的包头内容(用于协议解析匹配)
			buf.put(getMainOrder());
			// If the body were written before these two bytes, the receiver would take the first
			// bytes of casualMatch as the order pair.
			buf.put(getSubOrder());

			//继续增加包体内容
			PutUnzipBuf(buf);

			return buf.getBuf();
		}
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// Does nothing for a null buffer and reports nothing.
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
			// An 8-byte allocation, filled entirely by the one putLong.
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
			// The array must start at the long itself, with no order bytes in front.
			ReadUnzipBuf(buf);
		}

		// 将[协议主体内容]的ALProtocolBuf解析为本协议结构
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
