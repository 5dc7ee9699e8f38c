/*
 * Carries an error code, a matching id and a search start time as message 2/79. The body is a
 * fixed 20 bytes, written and read in field order as an int and then two longs. The builders size
 * their buffers from GetBufSize before PutUnzipBuf fills them.
 */
namespace ZALSALIO
{
	namespace p002_MatchOp
	{
		public class ZALSALIO_002_079_RetCasualSearchStateInfo : ALBasicProtocolPack._IALProtocolStructure
		{

			//	错误编号，0表示无错误
			private int errorCode;

			//	该玩家所在的多人匹配id
			private long casualMatchingId;

			//	搜索开始的时间戳
			private long startTimeMs;

			// 构造函数 初始化默认参数
			public ZALSALIO_002_079_RetCasualSearchStateInfo()
			{
				errorCode = 0;
				casualMatchingId = 0L;
				startTimeMs = 0L;
			}

			public byte getMainOrder() { return 2; }
			public byte getSubOrder() { return 79; }

			// 获取 或者设置 成员变量
			//	错误编号，0表示无错误
			public int getErrorCode()
			{
				return errorCode;
			}
			public void setErrorCode(int _errorCode)
			{
				errorCode = _errorCode;
			}

			// 获取 或者设置 成员变量
			//	该玩家所在的多人匹配id
			public long getCasualMatchingId()
			{
				return casualMatchingId;
			}
			public void setCasualMatchingId(long _casualMatchingId)
			{
				casualMatchingId = _casualMatchingId;
			}

			// 获取 或者设置 成员变量
			//	搜索开始的时间戳
			public long getStartTimeMs()
			{
				return startTimeMs;
			}
			public void setStartTimeMs(long _startTimeMs)
			{
				startTimeMs = _startTimeMs;
			}

			public int GetBufSize()
			{
				// 4 bytes of error code plus 8 each for the matching id and the start time: 4 + 8
				// + 8 = 20.
				int bufSize = 20;
				return bufSize;
			}

			public int GetFullPackBufSize()
			{
				// The 20-byte body plus the main and sub order bytes.
				int bufSize = 22;
				return bufSize;
			}

			// 把字节缓冲数据的内容读取到本协议结构的每个成员变量中。
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// Must mirror PutUnzipBuf. Swapping the two longs here would silently exchange the
				// matching id and the start time, since both are 8 bytes.
				errorCode = _buf.getInt();
				casualMatchingId = _buf.getLong();
				startTimeMs = _buf.getLong();
			}

			// 把本协议结构的每个成员变量的内容写入到协议缓冲中(不带包头)
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putInt(errorCode);
				_buf.putLong(casualMatchingId);
				_buf.putLong(startTimeMs);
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
				// A null buffer is skipped without writing.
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
				// Expects the 20-byte body only, as makePackage writes it.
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
