/*
 * Carries a check-ready answer as message 2/81: an error code, a dungeon id, a remaining time and
 * a list of player entries. The fixed 20 bytes of scalars come first, then a 2-byte entry count,
 * then each entry as a 4-byte length prefix followed by its own bytes. GetBufSize walks the list
 * to total that shape so the builders can allocate, PutUnzipBuf writes it, and ReadUnzipBuf
 * rebuilds the list, using each prefix to move past its entry.
 */
using System.Collections.Generic;


namespace ZALSALIO
{
	namespace p002_MatchOp
	{
		public class ZALSALIO_002_081_RetQueryCheckReadyState : ALBasicProtocolPack._IALProtocolStructure
		{

			//	错误码--0是正常
			private int errCode;

			//	检查准备的dungeonId
			private long dungeonId;

			//	剩余的时间，单位毫秒
			private long remainTimeMs;

			//	玩家信息列表
			private List<Common.ZALSALIO_CheckReadyPlayerInfo> playerList;

			// 构造函数 初始化默认参数
			public ZALSALIO_002_081_RetQueryCheckReadyState()
			{
				errCode = 0;
				dungeonId = 0L;
				remainTimeMs = 0L;
				playerList = new List<Common.ZALSALIO_CheckReadyPlayerInfo>();
			}

			public byte getMainOrder() { return 2; }
			public byte getSubOrder() { return 81; }

			// 获取 或者设置 成员变量
			//	错误码--0是正常
			public int getErrCode()
			{
				return errCode;
			}
			public void setErrCode(int _errCode)
			{
				errCode = _errCode;
			}

			// 获取 或者设置 成员变量
			//	检查准备的dungeonId
			public long getDungeonId()
			{
				return dungeonId;
			}
			public void setDungeonId(long _dungeonId)
			{
				dungeonId = _dungeonId;
			}

			// 获取 或者设置 成员变量
			//	剩余的时间，单位毫秒
			public long getRemainTimeMs()
			{
				return remainTimeMs;
			}
			public void setRemainTimeMs(long _remainTimeMs)
			{
				remainTimeMs = _remainTimeMs;
			}

			// 获取 或者设置 成员变量
			//	玩家信息列表
			public List<Common.ZALSALIO_CheckReadyPlayerInfo> getPlayerList()
			{
				return playerList;
			}
			/// <summary>
			/// Appends only; there is no setter, and entries are not checked for duplicates.
			/// </summary>
			public void addPlayerList(Common.ZALSALIO_CheckReadyPlayerInfo _playerList)
			{
				playerList.Add(_playerList);
			}

			public int GetBufSize()
			{
				// 4 for errCode plus 8 each for dungeonId and remainTimeMs, 4 + 8 + 8 = 20.
				int bufSize = 20;
				bufSize += 2;
				for (int playerListi = 0; playerListi < playerList.Count; ++playerListi)
				{
				// Each entry costs its prefix plus its reported size: two entries of 10 bytes give
				// 20 + 2 + 14 + 14 = 50.
				bufSize += 4 + playerList[playerListi].GetBufSize();
				}
				return bufSize;
			}

			public int GetFullPackBufSize()
			{
				// Starts from 22 to add the order bytes, so the same example gives 52.
				int bufSize = 22;
				bufSize += 2;
				for (int playerListi = 0; playerListi < playerList.Count; ++playerListi)
				{
				bufSize += 4 + playerList[playerListi].GetBufSize();
				}
				return bufSize;
			}

			// 把字节缓冲数据的内容读取到本协议结构的每个成员变量中。
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				errCode = _buf.getInt();
				dungeonId = _buf.getLong();
				remainTimeMs = _buf.getLong();
				// A count of zero or less skips the loop. Entries are appended to whatever the
				// list already holds, so reading twice into one object keeps the earlier ones.
				short playerListLen = _buf.getShort();
				for (int playerListi = 0; playerListi < playerListLen; ++playerListi)
				{
					// A fresh object is made for each entry, so each list item gets its own
					// object.
					Common.ZALSALIO_CheckReadyPlayerInfo _playerList = new Common.ZALSALIO_CheckReadyPlayerInfo();
					int structLenplayerList = _buf.getInt();
					int curPosplayerList = _buf.getCurPos();
					_playerList.ReadUnzipBuf(_buf);
					// Moves to entry start plus prefix even when the entry reads fewer bytes than
					// its prefix says.
					_buf.setPosition(curPosplayerList + structLenplayerList);
					playerList.Add(_playerList);

				}
			}

			// 把本协议结构的每个成员变量的内容写入到协议缓冲中(不带包头)
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putInt(errCode);
				_buf.putLong(dungeonId);
				_buf.putLong(remainTimeMs);
				// The short cast limits the list to 32767 entries.
				_buf.putShort((short)playerList.Count); //写入数组长度
				for (int playerListi = 0; playerListi < playerList.Count; ++playerListi)
				{
					// The prefix comes from the same GetBufSize call that the sizing uses, so it
					// and the allocation agree as long as each entry writes exactly what it
					// reports.
					_buf.putInt(playerList[playerListi].GetBufSize());
					playerList[playerListi].PutUnzipBuf(_buf);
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
