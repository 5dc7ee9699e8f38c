/*
 * Carries the uid and actor info of an added member as message 2/46. Its size depends on
 * actorInfo: GetBufSize and GetFullPackBufSize both ask it for its size, PutUnzipBuf writes that
 * size as a 4-byte prefix before the nested bytes, and ReadUnzipBuf uses the prefix to move past
 * them.
 */
namespace ZALSALIO
{
	namespace p002_MatchOp
	{
		public class ZALSALIO_002_046_OnMatchMemberCardAdded : ALBasicProtocolPack._IALProtocolStructure
		{

			//	被添加者的uid
			private long uid;

			//	被添加者的ActorInfo
			private Common.Common_ActorInfo actorInfo;

			// 构造函数 初始化默认参数
			public ZALSALIO_002_046_OnMatchMemberCardAdded()
			{
				uid = 0L;
				actorInfo = new Common.Common_ActorInfo();
			}

			public byte getMainOrder() { return 2; }
			public byte getSubOrder() { return 46; }

			// 获取 或者设置 成员变量
			//	被添加者的uid
			public long getUid()
			{
				return uid;
			}
			public void setUid(long _uid)
			{
				uid = _uid;
			}

			// 获取 或者设置 成员变量
			//	被添加者的ActorInfo
			public Common.Common_ActorInfo getActorInfo()
			{
				return actorInfo;
			}
			public void setActorInfo(Common.Common_ActorInfo _actorInfo)
			{
				actorInfo = _actorInfo;
			}

			public int GetBufSize()
			{
				int bufSize = 8;
				// 4 bytes of length prefix plus what actorInfo reports; if it reports 30, the body
				// is 8 + 4 + 30 = 42.
				bufSize += 4 + actorInfo.GetBufSize();
				return bufSize;
			}

			public int GetFullPackBufSize()
			{
				int bufSize = 10;
				// Starts from 10, the uid plus the two order bytes, so the same example gives 44.
				bufSize += 4 + actorInfo.GetBufSize();
				return bufSize;
			}

			// 把字节缓冲数据的内容读取到本协议结构的每个成员变量中。
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				uid = _buf.getLong();
				int structLenactorInfo = _buf.getInt();
				// Remembering the start lets setPosition land at start plus prefix whatever
				// actorInfo itself reads. Reading fills the existing actorInfo instance.
				int curPosactorInfo = _buf.getCurPos();
				actorInfo.ReadUnzipBuf(_buf);
				_buf.setPosition(curPosactorInfo + structLenactorInfo);
			}

			// 把本协议结构的每个成员变量的内容写入到协议缓冲中(不带包头)
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putLong(uid);
				// Sizing and this prefix use the same call, so the allocation and the prefix agree
				// as long as actorInfo writes exactly the bytes it reports.
				_buf.putInt(actorInfo.GetBufSize());
				actorInfo.PutUnzipBuf(_buf);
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
				// Body only, which is the form readPackage reads back.
				int packageLen = GetBufSize(); // 算来的包长度(不计算解包长度这2个字节)
				ALBasicProtocolPack.ALProtocolBuf recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packageLen);
				PutUnzipBuf(recBuf);
				return recBuf.getBuf();
			}

			// 把字节数据读取到本协议结构的每个成员变量中
			public void readPackage(byte[] _buf)
			{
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
