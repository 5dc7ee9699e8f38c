/*
 * OBLANOR_003_019_ReqSetVoiceSetting.cs
 * 请求设置声音设置
 */
using ALBasicProtocolPack;


namespace OBLANOR.p003_NormalOp
{
	/// <summary>
	/// Request sent under main order 3 and sub order 19. Its body is a Common_VoiceSetting placed
	/// behind a 4-byte length prefix.
	/// </summary>
	public class OBLANOR_003_019_ReqSetVoiceSetting : _IALProtocolStructure
	{
		private Common.Common_VoiceSetting voiceSetting;				// 声音设置

		public OBLANOR_003_019_ReqSetVoiceSetting()
		{
			// Created up front so that ReadUnzipBuf can fill it in place and PutUnzipBuf has an
			// object to write.
			voiceSetting = new Common.Common_VoiceSetting();
		}

		public byte getMainOrder()
		{
			return (byte)3;
		}

		public byte getSubOrder()
		{
			return (byte)19;
		}


		public Common.Common_VoiceSetting getVoiceSetting()
		{
			return voiceSetting;
		}

		public void setVoiceSetting(Common.Common_VoiceSetting _voiceSetting)
		{
			voiceSetting = _voiceSetting;
		}

		// 取得数据缓冲长度
		public int GetBufSize()
		{
			// Fixed at 6 bytes, which covers the 4-byte length prefix and leaves 2 for the nested
			// settings.
			int nLen = 6;
			return nLen;
		}

		// 取得数据包长度
		public int GetFullPackBufSize()
		{
			// 6 body bytes plus 2 order bytes gives 8.
			int nLen = 8;
			return nLen;
		}

		// 从发送/接收缓冲区中读取协议内容（由程序自动调用）
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// Length prefix written by PutUnzipBuf, giving how many bytes the nested struct
			// occupies.
			int nStructSize = _buf.getInt();
			int nSbhPos1 = _buf.getCurPos();
			voiceSetting.ReadUnzipBuf(_buf);
			// Moves to the recorded start plus the declared length, so the position ends past the
			// nested struct even if voiceSetting read fewer bytes. For example, a start of 4 and a
			// length of 2 leave the position at 6.
			_buf.setPosition(nSbhPos1 + nStructSize);
		}

		// 将协议内容写入发送/接收缓冲区(由程序自动调用)
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// The prefix comes from voiceSetting.GetBufSize(), so it must equal what
			// voiceSetting.PutUnzipBuf writes next, or the reader skips to the wrong place.
			_buf.putInt(voiceSetting.GetBufSize());
			voiceSetting.PutUnzipBuf(_buf);
		}

		// 将协议全部内容打包并返回打包后的内容
		public byte[] makeFullPackage()
		{
			//预测需要的内存大小
			int nTotalPackSize = GetBufSize() + 2;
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
			// For a null buffer, the method returns with nothing written.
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
			// The array must begin at the length prefix.
			ReadUnzipBuf(buf);
		}

		// 将[协议主体内容]的ALProtocolBuf解析为本协议结构
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
