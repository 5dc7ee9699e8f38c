/*
 * OBLANOR_001_007_ReqDealRemoteEffect.cs
 * 请求处理效果
 */
using ALBasicProtocolPack;


namespace OBLANOR.p001_BasicOp
{
	/// <summary>
	/// Request with two longs, a client serial number and an effect ID, sent under main order 1 and
	/// sub order 7.
	/// </summary>
	public class OBLANOR_001_007_ReqDealRemoteEffect : _IALProtocolStructure
	{
		private long clientSerialize;				// 客户端流水号
		private long effectId;				// 效果ID

		public OBLANOR_001_007_ReqDealRemoteEffect()
		{
			// Both fields are sent as zero unless they are set before packing.
			clientSerialize = 0L;
			effectId = 0L;
		}

		public byte getMainOrder()
		{
			return (byte)1;
		}

		public byte getSubOrder()
		{
			return (byte)7;
		}


		public long getClientSerialize()
		{
			return clientSerialize;
		}

		public void setClientSerialize(long _clientSerialize)
		{
			clientSerialize = _clientSerialize;
		}

		public long getEffectId()
		{
			return effectId;
		}

		public void setEffectId(long _effectId)
		{
			effectId = _effectId;
		}

		// 取得数据缓冲长度
		public int GetBufSize()
		{
			// Two longs of 8 bytes each, 16 bytes in all.
			int nLen = 16;
			return nLen;
		}

		// 取得数据包长度
		public int GetFullPackBufSize()
		{
			// 16 body bytes plus 2 order bytes gives 18.
			int nLen = 18;
			return nLen;
		}

		// 从发送/接收缓冲区中读取协议内容（由程序自动调用）
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			clientSerialize = _buf.getLong();
			// The read order must match the write order in PutUnzipBuf, clientSerialize first and
			// effectId second. If either side is swapped, the two values are exchanged and no
			// error is raised.
			effectId = _buf.getLong();
		}

		// 将协议内容写入发送/接收缓冲区(由程序自动调用)
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(clientSerialize);
			_buf.putLong(effectId);
		}

		// 将协议全部内容打包并返回打包后的内容
		public byte[] makeFullPackage()
		{
			//预测需要的内存大小
			int nTotalPackSize = GetBufSize() + 2;
			// The buffer is exactly 18 bytes, so the two order bytes and the two longs fill it
			// with no space left over.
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
			// If the buffer is null, the method returns without writing anything.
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
			// The bytes are parsed from their start, so they must begin at clientSerialize and not
			// at the order bytes.
			ReadUnzipBuf(buf);
		}

		// 将[协议主体内容]的ALProtocolBuf解析为本协议结构
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
