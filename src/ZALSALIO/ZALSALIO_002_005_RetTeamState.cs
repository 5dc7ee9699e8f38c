/*
 * Carries a team room's state id and the time that state began as message 2/5, turning the two
 * fields into bytes and back. PutUnzipBuf and ReadUnzipBuf keep one field order, int then long.
 * Each builder sizes its buffer from GetBufSize before PutUnzipBuf fills it, so the size constants
 * must change with any new field.
 */
namespace ZALSALIO
{
	namespace p002_MatchOp
	{
		public class ZALSALIO_002_005_RetTeamState : ALBasicProtocolPack._IALProtocolStructure
		{

			//	所在组队房间的状态id
			private int teamState;

			//	状态开始的时间
			private long stateTime;

			// 构造函数 初始化默认参数
			public ZALSALIO_002_005_RetTeamState()
			{
				teamState = 0;
				stateTime = 0L;
			}

			public byte getMainOrder() { return 2; }
			public byte getSubOrder() { return 5; }

			// 获取 或者设置 成员变量
			//	所在组队房间的状态id
			public int getTeamState()
			{
				return teamState;
			}
			public void setTeamState(int _teamState)
			{
				teamState = _teamState;
			}

			// 获取 或者设置 成员变量
			//	状态开始的时间
			public long getStateTime()
			{
				return stateTime;
			}
			public void setStateTime(long _stateTime)
			{
				stateTime = _stateTime;
			}

			public int GetBufSize()
			{
				// A fixed body size: 4 bytes for the int state id plus 8 for the long time, 4 + 8
				// = 12.
				int bufSize = 12;
				return bufSize;
			}

			public int GetFullPackBufSize()
			{
				// The 12-byte body plus the main and sub order bytes, 12 + 2 = 14.
				int bufSize = 14;
				return bufSize;
			}

			// 把字节缓冲数据的内容读取到本协议结构的每个成员变量中。
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// Reads in the order PutUnzipBuf writes, and the buffer must already stand at the
				// body, past any order bytes.
				teamState = _buf.getInt();
				stateTime = _buf.getLong();
			}

			// 把本协议结构的每个成员变量的内容写入到协议缓冲中(不带包头)
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putInt(teamState);
				_buf.putLong(stateTime);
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
				// A null buffer is skipped without writing anything and without any signal to the
				// caller.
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
				// The array must hold the body alone, as makePackage produces it; this does not
				// consume the order bytes that makeFullPackage() puts in front.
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
