/*
 * OBLANOR_002_005_ReqSetupCasualMatchTeam.cs
 * 请求建立休闲匹配队伍
 */
using ALBasicProtocolPack;


namespace OBLANOR.p002_MatchOp
{
	/// <summary>
	/// Request sent under main order 2 and sub order 5 with a single long, casualMatchingId. Its
	/// layout matches the casual match start request, so only the sub order tells the two apart.
	/// </summary>
	public class OBLANOR_002_005_ReqSetupCasualMatchTeam : _IALProtocolStructure
	{
		private long casualMatchingId;				// 排队ID

		public OBLANOR_002_005_ReqSetupCasualMatchTeam()
		{
			// Zero until setCasualMatchingId is called.
			casualMatchingId = 0L;
		}

		public byte getMainOrder()
		{
			return (byte)2;
		}

		public byte getSubOrder()
		{
			return (byte)5;
		}


		public long getCasualMatchingId()
		{
			return casualMatchingId;
		}

		public void setCasualMatchingId(long _casualMatchingId)
		{
			casualMatchingId = _casualMatchingId;
		}

		// 取得数据缓冲长度
		public int GetBufSize()
		{
			// The long takes 8 bytes.
			int nLen = 8;
			return nLen;
		}

		// 取得数据包长度
		public int GetFullPackBufSize()
		{
			// The body plus two order bytes, 10 in all.
			int nLen = 10;
			return nLen;
		}

		// 从发送/接收缓冲区中读取协议内容（由程序自动调用）
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// Reads exactly one long, in step with the single putLong in PutUnzipBuf.
			casualMatchingId = _buf.getLong();
		}

		// 将协议内容写入发送/接收缓冲区(由程序自动调用)
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(casualMatchingId);
		}

		// 将协议全部内容打包并返回打包后的内容
		public byte[] makeFullPackage()
		{
			//预测需要的内存大小
			int nTotalPackSize = GetBufSize() + 2;
			// 10 bytes, filled by the 2 order bytes and the 8-byte long.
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
			// A null target is ignored and nothing is written.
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
			// The bytes must be the body only, as makePackage produces it.
			ReadUnzipBuf(buf);
		}

		// 将[协议主体内容]的ALProtocolBuf解析为本协议结构
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
