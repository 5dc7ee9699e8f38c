/*
 * Carries the uids of players who had not confirmed as message 2/48. The list goes out as a 2-byte
 * count followed by 8 bytes per uid. GetBufSize computes that same shape so each builder can
 * allocate before PutUnzipBuf writes, and ReadUnzipBuf rebuilds the list from the count.
 */
using System.Collections.Generic;


namespace ZALSALIO
{
	namespace p002_MatchOp
	{
		public class ZALSALIO_002_048_OnCheckReadyFailed : ALBasicProtocolPack._IALProtocolStructure
		{

			//	未确认者uid列表
			private List<long> unCheckedUids;

			// 构造函数 初始化默认参数
			public ZALSALIO_002_048_OnCheckReadyFailed()
			{
				unCheckedUids = new List<long>();
			}

			public byte getMainOrder() { return 2; }
			public byte getSubOrder() { return 48; }

			// 获取 或者设置 成员变量
			//	未确认者uid列表
			public List<long> getUnCheckedUids()
			{
				return unCheckedUids;
			}
			/// <summary>
			/// The only way to fill the list from outside: there is no setter, and duplicates are
			/// kept.
			/// </summary>
			public void addUnCheckedUids(long _unCheckedUids)
			{
				unCheckedUids.Add(_unCheckedUids);
			}

			public int GetBufSize()
			{
				int bufSize = 0;
				// 2 count bytes plus 8 per uid: three uids give 2 + 3 * 8 = 26, and an empty list
				// gives 2.
				bufSize += 2 + unCheckedUids.Count * 8;
				return bufSize;
			}

			public int GetFullPackBufSize()
			{
				int bufSize = 2;
				// The same sum starting from 2 for the order bytes, so three uids give 28.
				bufSize += 2 + unCheckedUids.Count * 8;
				return bufSize;
			}

			// 把字节缓冲数据的内容读取到本协议结构的每个成员变量中。
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// Appends to the current list without clearing it, so reading twice into one
				// object keeps the first entries too. A count of zero or less reads nothing more.
				short unCheckedUidsLen = _buf.getShort();
				for (int unCheckedUidsi = 0; unCheckedUidsi < unCheckedUidsLen; ++unCheckedUidsi)
				{
					long _unCheckedUids = new long();
					_unCheckedUids = _buf.getLong();
					unCheckedUids.Add(_unCheckedUids);

				}
			}

			// 把本协议结构的每个成员变量的内容写入到协议缓冲中(不带包头)
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// The cast to short limits the format to 32767 uids.
				_buf.putShort((short)unCheckedUids.Count); //写入数组长度
				for (int unCheckedUidsi = 0; unCheckedUidsi < unCheckedUids.Count; ++unCheckedUidsi)
				{
					_buf.putLong(unCheckedUids[unCheckedUidsi]);
				}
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
