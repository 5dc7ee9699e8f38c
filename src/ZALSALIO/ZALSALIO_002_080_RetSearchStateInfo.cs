/*
 * Carries an error code, a search type and a search start time as message 2/80. All three are
 * fixed width, so the body is a constant size, written and read as int, int, long. The builders
 * allocate from GetBufSize, then PutUnzipBuf fills the buffer.
 */
namespace ZALSALIO
{
	namespace p002_MatchOp
	{
		public class ZALSALIO_002_080_RetSearchStateInfo : ALBasicProtocolPack._IALProtocolStructure
		{

			//	错误码，0是正确
			private int errorCode;

			//	搜索类型，ElreVo_PlayerCentralV2.CommonDef_Matching.MatchSearchType
			private int searchType;

			//	搜索开始的时间戳
			private long startTimeMs;

			// 构造函数 初始化默认参数
			public ZALSALIO_002_080_RetSearchStateInfo()
			{
				errorCode = 0;
				searchType = 0;
				startTimeMs = 0L;
			}

			public byte getMainOrder() { return 2; }
			public byte getSubOrder() { return 80; }

			// 获取 或者设置 成员变量
			//	错误码，0是正确
			public int getErrorCode()
			{
				return errorCode;
			}
			public void setErrorCode(int _errorCode)
			{
				errorCode = _errorCode;
			}

			// 获取 或者设置 成员变量
			//	搜索类型，ElreVo_PlayerCentralV2.CommonDef_Matching.MatchSearchType
			public int getSearchType()
			{
				return searchType;
			}
			/// <summary>
			/// Stores any int; nothing here checks it against a set of search types.
			/// </summary>
			public void setSearchType(int _searchType)
			{
				searchType = _searchType;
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
				// 4 + 4 + 8 = 16: error code, search type, then start time.
				int bufSize = 16;
				return bufSize;
			}

			public int GetFullPackBufSize()
			{
				// The 16-byte body plus 2 order bytes.
				int bufSize = 18;
				return bufSize;
			}

			// 把字节缓冲数据的内容读取到本协议结构的每个成员变量中。
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// The two ints must come back in write order. Swapping them would raise no error,
				// because both are 4 bytes; it would only give wrong values.
				errorCode = _buf.getInt();
				searchType = _buf.getInt();
				startTimeMs = _buf.getLong();
			}

			// 把本协议结构的每个成员变量的内容写入到协议缓冲中(不带包头)
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putInt(errorCode);
				_buf.putInt(searchType);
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
				// A null buffer is skipped and nothing is written.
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
				// Body only, which is the shape readPackage(byte[]) reads.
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
