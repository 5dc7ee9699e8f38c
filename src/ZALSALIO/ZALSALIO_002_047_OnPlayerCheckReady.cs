/*
 * Carries one user id as message 2/47. It is an 8-byte body that makeFullPackage puts behind the
 * order bytes 2 and 47, and that makePackage and readPackage pass as the bare body.
 */
namespace ZALSALIO
{
	namespace p002_MatchOp
	{
		public class ZALSALIO_002_047_OnPlayerCheckReady : ALBasicProtocolPack._IALProtocolStructure
		{

			//	this.uid
			private long uid;

			// 构造函数 初始化默认参数
			public ZALSALIO_002_047_OnPlayerCheckReady()
			{
				uid = 0L;
			}

			public byte getMainOrder() { return 2; }
			public byte getSubOrder() { return 47; }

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

			public int GetBufSize()
			{
				// 8 bytes for the long uid.
				int bufSize = 8;
				return bufSize;
			}

			public int GetFullPackBufSize()
			{
				// The 8-byte uid plus 2 order bytes, 8 + 2 = 10.
				int bufSize = 10;
				return bufSize;
			}

			// 把字节缓冲数据的内容读取到本协议结构的每个成员变量中。
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				uid = _buf.getLong();
			}

			// 把本协议结构的每个成员变量的内容写入到协议缓冲中(不带包头)
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putLong(uid);
			}

			// 把数据放进内部小包，然后获取整个包的字节，生成数据传输包
			public byte[] makeFullPackage()
			{
				int packageLen = GetBufSize() + 2; // 算来的包长度(不计算解包长度这2个字节) + 包头长度2字节 
				ALBasicProtocolPack.ALProtocolBuf recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packageLen);
				// The array comes out as main order, sub order, then the uid, while readPackage
				// expects the uid first, so the 2 leading bytes must be taken off before reading
				// it back.
				recBuf.put(getMainOrder());
				recBuf.put(getSubOrder());
				PutUnzipBuf(recBuf);
				return recBuf.getBuf();
			}

			// 把数据放进内部小包
			public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				// A null buffer leaves nothing written and raises nothing.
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
				// Allocates exactly the 8-byte body, with no order bytes.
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
