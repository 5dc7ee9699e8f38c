/*
 * OBLANOR_001_011_ReqQualifyingOpenState.cs
 * 请求连接优选服务器的开放状态
 */
using ALBasicProtocolPack;


namespace OBLANOR.p001_BasicOp
{
	/// <summary>
	/// Request with no fields, sent under main order 1 and sub order 11. The two order bytes carry
	/// its whole meaning.
	/// </summary>
	public class OBLANOR_001_011_ReqQualifyingOpenState : _IALProtocolStructure
	{
		public OBLANOR_001_011_ReqQualifyingOpenState()
		{
		}

		public byte getMainOrder()
		{
			return (byte)1;
		}

		public byte getSubOrder()
		{
			return (byte)11;
		}

		// 取得数据缓冲长度
		public int GetBufSize()
		{
			// There are no body fields, so the body length is zero.
			int nLen = 0;
			return nLen;
		}

		// 取得数据包长度
		public int GetFullPackBufSize()
		{
			// Only the two order bytes remain.
			int nLen = 2;
			return nLen;
		}

		// 从发送/接收缓冲区中读取协议内容（由程序自动调用）
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
		}

		// 将协议内容写入发送/接收缓冲区(由程序自动调用)
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
		}

		// 将协议全部内容打包并返回打包后的内容
		public byte[] makeFullPackage()
		{
			//预测需要的内存大小
			int nTotalPackSize = GetBufSize() + 2;
			// Allocates 2 bytes, which the main order and sub order fill; PutUnzipBuf then adds
			// nothing.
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
			// A null buffer is skipped and nothing is written.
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
			// A zero-size allocation, because there is no body to hold.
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
			// Nothing is read, so the contents of the array have no effect on this object.
			ReadUnzipBuf(buf);
		}

		// 将[协议主体内容]的ALProtocolBuf解析为本协议结构
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
