/*
 * Carries a team member's uid and online flag as message 2/49. The long uid comes first and a
 * single flag byte follows, written and read in that order.
 */
namespace ZALSALIO
{
	namespace p002_MatchOp
	{
		public class ZALSALIO_002_049_OnTeamMemberOnlineStateChged : ALBasicProtocolPack._IALProtocolStructure
		{

			//	this.uid
			private long uid;

			//	是否在线 
			private bool isOnline;

			// 构造函数 初始化默认参数
			public ZALSALIO_002_049_OnTeamMemberOnlineStateChged()
			{
				uid = 0L;
				isOnline = false;
			}

			public byte getMainOrder() { return 2; }
			public byte getSubOrder() { return 49; }

			// 获取 或者设置 成员变量
			//	this.uid
			public long getUid()
			{
				return uid;
			}
			public void setUid(long _uid)
			{
				uid = _uid;
			}

			// 获取 或者设置 成员变量
			//	是否在线 
			public bool getIsOnline()
			{
				return isOnline;
			}
			public void setIsOnline(bool _isOnline)
			{
				isOnline = _isOnline;
			}

			public int GetBufSize()
			{
				// 8 bytes of uid plus 1 byte for the flag, 8 + 1 = 9; the full package adds 2
				// order bytes, for 11.
				int bufSize = 9;
				return bufSize;
			}

			public int GetFullPackBufSize()
			{
				int bufSize = 11;
				return bufSize;
			}

			// 把字节缓冲数据的内容读取到本协议结构的每个成员变量中。
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				uid = _buf.getLong();
				// Any non-zero byte counts as online, not just 1.
				isOnline = (_buf.get() == 0) ? false : true;
			}

			// 把本协议结构的每个成员变量的内容写入到协议缓冲中(不带包头)
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putLong(uid);
				// Writes only 1 or 0, so a flag written here reads back unchanged.
				_buf.put((byte)(isOnline ? 1 : 0));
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
				// A null buffer is ignored and nothing is written.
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
				// Wraps the bytes and reads uid then flag, so the array must not begin with the
				// order bytes.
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
