/*
 * Carries a user id and a nested voice setting as message 2/43. The nested setting travels behind
 * a 4-byte length prefix: PutUnzipBuf writes it from voiceSetting.GetBufSize(), and ReadUnzipBuf
 * uses it to move the cursor to the end of the nested bytes. The builders size their buffers from
 * the fixed GetBufSize, not from the nested struct.
 */
namespace ZALSALIO
{
	namespace p002_MatchOp
	{
		public class ZALSALIO_002_043_OnVocieSettingChgedTeaming : ALBasicProtocolPack._IALProtocolStructure
		{

			//	uid
			private long uid;

			//	语音设置数据（ 用于打开/关闭）
			private Common.Common_VoiceSetting voiceSetting;

			// 构造函数 初始化默认参数
			public ZALSALIO_002_043_OnVocieSettingChgedTeaming()
			{
				uid = 0L;
				voiceSetting = new Common.Common_VoiceSetting();
			}

			public byte getMainOrder() { return 2; }
			public byte getSubOrder() { return 43; }

			// 获取 或者设置 成员变量
			//	uid
			public long getUid()
			{
				return uid;
			}
			public void setUid(long _uid)
			{
				uid = _uid;
			}

			// 获取 或者设置 成员变量
			//	语音设置数据（ 用于打开/关闭）
			public Common.Common_VoiceSetting getVoiceSetting()
			{
				return voiceSetting;
			}
			public void setVoiceSetting(Common.Common_VoiceSetting _voiceSetting)
			{
				voiceSetting = _voiceSetting;
			}

			public int GetBufSize()
			{
				// Fixed at 14: 8 bytes of uid and 4 of length prefix leave 2 for the voice setting
				// body, so this holds only while that body stays 2 bytes.
				int bufSize = 14;
				return bufSize;
			}

			public int GetFullPackBufSize()
			{
				int bufSize = 16;
				return bufSize;
			}

			// 把字节缓冲数据的内容读取到本协议结构的每个成员变量中。
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				uid = _buf.getLong();
				int structLenvoiceSetting = _buf.getInt();
				// The position right after the prefix is where the nested struct starts. The jump
				// below lands on that start plus the prefix even when voiceSetting reads fewer
				// bytes; for example, a prefix of 6 with 2 bytes read skips 4 more.
				int curPosvoiceSetting = _buf.getCurPos();
				voiceSetting.ReadUnzipBuf(_buf);
				_buf.setPosition(curPosvoiceSetting + structLenvoiceSetting);
			}

			// 把本协议结构的每个成员变量的内容写入到协议缓冲中(不带包头)
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putLong(uid);
				// The reader's setPosition relies on this prefix, so it must equal the bytes
				// voiceSetting.PutUnzipBuf writes.
				_buf.putInt(voiceSetting.GetBufSize());
				voiceSetting.PutUnzipBuf(_buf);
			}

			// 把数据放进内部小包，然后获取整个包的字节，生成数据传输包
			public byte[] makeFullPackage()
			{
				int packageLen = GetBufSize() + 2; // 算来的包长度(不计算解包长度这2个字节) + 包头长度2字节 
				ALBasicProtocolPack.ALProtocolBuf recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packageLen);
				recBuf.put(getMainOrder());
				recBuf.put(getSubOrder());
				PutUnzipBuf(recBuf);
				return recBuf.getBuf();
			}

			// 把数据放进内部小包
			public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if (_recBuf == null)
				{
					return;
				}

				_recBuf.put(getMainOrder());
				_recBuf.put(getSubOrder());
				PutUnzipBuf(_recBuf);
			}

			// 把数据放进内部小包，然后获取整个包的字节，生成数据传输包
			public byte[] makePackage()
			{
				int packageLen = GetBufSize(); // 算来的包长度(不计算解包长度这2个字节)
				ALBasicProtocolPack.ALProtocolBuf recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packageLen);
				PutUnzipBuf(recBuf);
				return recBuf.getBuf();
			}

			// 把字节数据读取到本协议结构的每个成员变量中
			public void readPackage(byte[] _buf)
			{
				// Expects the body alone, without the two order bytes.
				ALBasicProtocolPack.ALProtocolBuf recBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
				ReadUnzipBuf(recBuf);
			}

			// 把字节缓冲读取到本协议结构的每个成员变量中
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf(_buf);
			}
		}
	}
}
