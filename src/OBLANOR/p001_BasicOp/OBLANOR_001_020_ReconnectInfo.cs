/*
 * OBLANOR_001_020_ReconnectInfo.cs
 * 重连接的时候需要把玩家当前俘获的协议数量上报，服务器需要告知是否需要补偿
 */
using ALBasicProtocolPack;


namespace OBLANOR.p001_BasicOp
{
	/// <summary>
	/// Request sent under main order 1 and sub order 20. Its body is a single int holding a message
	/// count.
	/// </summary>
	public class OBLANOR_001_020_ReconnectInfo : _IALProtocolStructure
	{
		private int curRecMesCount;				// 当前的接受的协议数量

		public OBLANOR_001_020_ReconnectInfo()
		{
			// A new instance reports zero until setCurRecMesCount is called.
			curRecMesCount = 0;
		}

		public byte getMainOrder()
		{
			return (byte)1;
		}

		public byte getSubOrder()
		{
			return (byte)20;
		}


		public int getCurRecMesCount()
		{
			return curRecMesCount;
		}

		public void setCurRecMesCount(int _curRecMesCount)
		{
			curRecMesCount = _curRecMesCount;
		}

		// 取得数据缓冲长度
		public int GetBufSize()
		{
			// One int of 4 bytes, which is half the body size of the requests built around a
			// single long.
			int nLen = 4;
			return nLen;
		}

		// 取得数据包长度
		public int GetFullPackBufSize()
		{
			// 4 body bytes plus 2 order bytes gives 6.
			int nLen = 6;
			return nLen;
		}

		// 从发送/接收缓冲区中读取协议内容（由程序自动调用）
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// Read with getInt to match the putInt in PutUnzipBuf. If the width differs on either
			// side, every read after this one is shifted.
			curRecMesCount = _buf.getInt();
		}

		// 将协议内容写入发送/接收缓冲区(由程序自动调用)
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(curRecMesCount);
		}

		// 将协议全部内容打包并返回打包后的内容
		public byte[] makeFullPackage()
		{
			//预测需要的内存大小
			int nTotalPackSize = GetBufSize() + 2;
			// 6 bytes: the main order, the sub order, then the 4-byte count.
			ALProtocolBuf buf = ALProtocolBuf.allocate(nTotalPackSize);

			//增加离散抽取的包头内容(用于协议解析匹配)
			buf.put(getMainOrder());
			buf.put(getSubOrder());

			//继续增加包体内容
			PutUnzipBuf(buf);

			return buf.getBuf();
		}
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// Null input ends the call with nothing written.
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
			// The array must hold the 4 body bytes alone, without the order prefix.
			ReadUnzipBuf(buf);
		}

		// 将[协议主体内容]的ALProtocolBuf解析为本协议结构
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
