/*
 * Match-related messages in main order 2 each hold a few fields and serialize them the same way.
 * PutUnzipBuf writes the fields in declaration order and ReadUnzipBuf reads them back in that
 * order. GetBufSize sums fixed widths plus string and nested sizes, and makeFullPackage puts the
 * main and sub order bytes before the body. Seven of the classes carry a single int code or state
 * and differ only in sub order. The invite message holds a long, a string, a long and an int. The
 * room user info has both order bytes 0 and embeds a Common.Common_Lineup, handing that object's
 * sizing, writing and reading to it.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p002_MatchOp
{
	// 返回开始匹配结果
    public class ZALSALIO_002_001_ReqStartNormalMatchResult : _IALProtocolStructure
	{
		// 错误编码
		private int errorCode;

		public ZALSALIO_002_001_ReqStartNormalMatchResult()
		{
			errorCode = 0;
		}

		public byte getMainOrder() { return 2; }

		public byte getSubOrder() { return 1; }

		public int getErrorCode()
		{
			return errorCode;
		}

		public void setErrorCode(int _errorCode)
		{
			this.errorCode = _errorCode;
		}

		public int GetBufSize()
		{
			// The body is just the 4-byte errorCode, and GetFullPackBufSize adds the two order
			// bytes to make 6.
			int _iLen = 4;

			return _iLen;
		}

		public int GetFullPackBufSize()
		{
			int _iLen = 6;	// GetBufSize() 数据长度 + 协议主副定义长度

			return _iLen;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			this.errorCode = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(errorCode);
		}

		/// <summary>
		/// 生成完整的网络传输数据包，包括包的总长，主副协议，协议数据，用于发包.
		/// </summary>
		public byte[] makeFullPackage()
		{
			// For this message the array is 6 bytes: 2 (main order), 1 (sub order), then the 4
			// bytes of errorCode.
			int _iCapacity = this.GetBufSize() + 2;			// GetBufSize() 数据长度 + 协议主副定义长度

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);

			_buf.put(this.getMainOrder());	// 主协议定义
			_buf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer returns without writing and without any error. Otherwise the order
			// bytes and then the body are written into the caller's buffer, which the caller
			// sizes, for example with GetFullPackBufSize().
			if (_recBuf ==null)return;
		
			_recBuf.put(this.getMainOrder());	// 主协议定义
			_recBuf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_recBuf);	// 放入 报文体,不带长度的数据
		}

		/// <summary>
		/// 生成纯粹的报文体数据用于包体的传输使用.
		/// </summary>
		public byte[] makePackage()
		{
			int _iCapacity = this.GetBufSize();

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);		

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			// The array is parsed as a bare body, as produced by makePackage, with no order bytes
			// in front. Passing makeFullPackage output would read bytes 2 and 2 as the start of
			// errorCode.
			ALProtocolBuf _cbuf = new ALProtocolBuf(_buf);

			this.ReadUnzipBuf(_cbuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}


	}
	
	// 通知普通匹配结果
    public class ZALSALIO_002_002_NormalMatchingResult : _IALProtocolStructure
	{
		// 错误编码
		private int errCode;

		public ZALSALIO_002_002_NormalMatchingResult()
		{
			// The field here is errCode, not errorCode as in the neighbouring results, so its
			// accessors are getErrCode and setErrCode.
			errCode = 0;
		}

		public byte getMainOrder() { return 2; }

		public byte getSubOrder() { return 2; }

		public int getErrCode()
		{
			return errCode;
		}

		public void setErrCode(int _errCode)
		{
			this.errCode = _errCode;
		}

		public int GetBufSize()
		{
			int _iLen = 4;

			return _iLen;
		}

		public int GetFullPackBufSize()
		{
			int _iLen = 6;	// GetBufSize() 数据长度 + 协议主副定义长度

			return _iLen;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// Reads one int, the same 4 bytes PutUnzipBuf writes. Main order 2 and sub order 2 are
			// not part of the body, so they are not read here.
			this.errCode = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(errCode);
		}

		/// <summary>
		/// 生成完整的网络传输数据包，包括包的总长，主副协议，协议数据，用于发包.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _iCapacity = this.GetBufSize() + 2;			// GetBufSize() 数据长度 + 协议主副定义长度

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);

			_buf.put(this.getMainOrder());	// 主协议定义
			_buf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf ==null)return;
		
			_recBuf.put(this.getMainOrder());	// 主协议定义
			_recBuf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_recBuf);	// 放入 报文体,不带长度的数据
		}

		/// <summary>
		/// 生成纯粹的报文体数据用于包体的传输使用.
		/// </summary>
		public byte[] makePackage()
		{
			// Body only, 4 bytes, with no order bytes; readPackage on the receiving side expects
			// exactly this layout.
			int _iCapacity = this.GetBufSize();

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);		

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf _cbuf = new ALProtocolBuf(_buf);

			this.ReadUnzipBuf(_cbuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}


	}
	
	// 返回取消匹配结果
    public class ZALSALIO_002_003_ReqCancelNormalMatchResult : _IALProtocolStructure
	{
		// 错误编码
		private int errorCode;

		public ZALSALIO_002_003_ReqCancelNormalMatchResult()
		{
			errorCode = 0;
		}

		public byte getMainOrder() { return 2; }

		public byte getSubOrder() { return 3; }

		public int getErrorCode()
		{
			return errorCode;
		}

		public void setErrorCode(int _errorCode)
		{
			this.errorCode = _errorCode;
		}

		public int GetBufSize()
		{
			// Same 4-byte layout as the start-match result, so only sub order 3, written by
			// makeFullPackage, tells the two apart on the wire.
			int _iLen = 4;

			return _iLen;
		}

		public int GetFullPackBufSize()
		{
			int _iLen = 6;	// GetBufSize() 数据长度 + 协议主副定义长度

			return _iLen;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			this.errorCode = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(errorCode);
		}

		/// <summary>
		/// 生成完整的网络传输数据包，包括包的总长，主副协议，协议数据，用于发包.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _iCapacity = this.GetBufSize() + 2;			// GetBufSize() 数据长度 + 协议主副定义长度

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);

			_buf.put(this.getMainOrder());	// 主协议定义
			_buf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf ==null)return;
		
			_recBuf.put(this.getMainOrder());	// 主协议定义
			_recBuf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_recBuf);	// 放入 报文体,不带长度的数据
		}

		/// <summary>
		/// 生成纯粹的报文体数据用于包体的传输使用.
		/// </summary>
		public byte[] makePackage()
		{
			int _iCapacity = this.GetBufSize();

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);		

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf _cbuf = new ALProtocolBuf(_buf);

			this.ReadUnzipBuf(_cbuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}


	}
	
	// 推送更新玩家所在场景 状态
    public class ZALSALIO_002_004_RetBattleState : _IALProtocolStructure
	{
		// 战斗状态 （1空闲，2战斗中，3已离开）
		private int battleState;

		public ZALSALIO_002_004_RetBattleState()
		{
			// 0 is the default and is not one of the 1, 2, 3 values listed for the field. An
			// instance sent without calling setBattleState carries none of those states.
			battleState = 0;
		}

		public byte getMainOrder() { return 2; }

		public byte getSubOrder() { return 4; }

		public int getBattleState()
		{
			return battleState;
		}

		public void setBattleState(int _battleState)
		{
			this.battleState = _battleState;
		}

		public int GetBufSize()
		{
			int _iLen = 4;

			return _iLen;
		}

		public int GetFullPackBufSize()
		{
			int _iLen = 6;	// GetBufSize() 数据长度 + 协议主副定义长度

			return _iLen;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			this.battleState = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// The state goes out as a plain int, so values outside 1 to 3 are written and read
			// without any check here.
			_buf.putInt(battleState);
		}

		/// <summary>
		/// 生成完整的网络传输数据包，包括包的总长，主副协议，协议数据，用于发包.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _iCapacity = this.GetBufSize() + 2;			// GetBufSize() 数据长度 + 协议主副定义长度

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);

			_buf.put(this.getMainOrder());	// 主协议定义
			_buf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf ==null)return;
		
			_recBuf.put(this.getMainOrder());	// 主协议定义
			_recBuf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_recBuf);	// 放入 报文体,不带长度的数据
		}

		/// <summary>
		/// 生成纯粹的报文体数据用于包体的传输使用.
		/// </summary>
		public byte[] makePackage()
		{
			int _iCapacity = this.GetBufSize();

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);		

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf _cbuf = new ALProtocolBuf(_buf);

			this.ReadUnzipBuf(_cbuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}


	}
	
	// 返回确认匹配准备
    public class ZALSALIO_002_006_RetConfirmMatchReady : _IALProtocolStructure
	{
		// 错误编码
		private int errorCode;

		public ZALSALIO_002_006_RetConfirmMatchReady()
		{
			errorCode = 0;
		}

		public byte getMainOrder() { return 2; }

		public byte getSubOrder() { return 6; }

		public int getErrorCode()
		{
			return errorCode;
		}

		public void setErrorCode(int _errorCode)
		{
			this.errorCode = _errorCode;
		}

		public int GetBufSize()
		{
			int _iLen = 4;

			return _iLen;
		}

		public int GetFullPackBufSize()
		{
			int _iLen = 6;	// GetBufSize() 数据长度 + 协议主副定义长度

			return _iLen;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			this.errorCode = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(errorCode);
		}

		/// <summary>
		/// 生成完整的网络传输数据包，包括包的总长，主副协议，协议数据，用于发包.
		/// </summary>
		public byte[] makeFullPackage()
		{
			// Allocates 6 bytes: main order 2, sub order 6, then errorCode.
			int _iCapacity = this.GetBufSize() + 2;			// GetBufSize() 数据长度 + 协议主副定义长度

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);

			_buf.put(this.getMainOrder());	// 主协议定义
			_buf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf ==null)return;
		
			_recBuf.put(this.getMainOrder());	// 主协议定义
			_recBuf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_recBuf);	// 放入 报文体,不带长度的数据
		}

		/// <summary>
		/// 生成纯粹的报文体数据用于包体的传输使用.
		/// </summary>
		public byte[] makePackage()
		{
			int _iCapacity = this.GetBufSize();

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);		

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf _cbuf = new ALProtocolBuf(_buf);

			this.ReadUnzipBuf(_cbuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}


	}
	
	// 返回设置部队
    public class ZALSALIO_002_007_RetSetupMatchTeam : _IALProtocolStructure
	{
		// 错误编码
		private int errorCode;

		public ZALSALIO_002_007_RetSetupMatchTeam()
		{
			errorCode = 0;
		}

		public byte getMainOrder() { return 2; }

		public byte getSubOrder() { return 7; }

		public int getErrorCode()
		{
			return errorCode;
		}

		public void setErrorCode(int _errorCode)
		{
			this.errorCode = _errorCode;
		}

		public int GetBufSize()
		{
			int _iLen = 4;

			return _iLen;
		}

		public int GetFullPackBufSize()
		{
			int _iLen = 6;	// GetBufSize() 数据长度 + 协议主副定义长度

			return _iLen;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			this.errorCode = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// Writes only errorCode; sub order 7 is added by makeFullPackage, not here.
			_buf.putInt(errorCode);
		}

		/// <summary>
		/// 生成完整的网络传输数据包，包括包的总长，主副协议，协议数据，用于发包.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _iCapacity = this.GetBufSize() + 2;			// GetBufSize() 数据长度 + 协议主副定义长度

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);

			_buf.put(this.getMainOrder());	// 主协议定义
			_buf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf ==null)return;
		
			_recBuf.put(this.getMainOrder());	// 主协议定义
			_recBuf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_recBuf);	// 放入 报文体,不带长度的数据
		}

		/// <summary>
		/// 生成纯粹的报文体数据用于包体的传输使用.
		/// </summary>
		public byte[] makePackage()
		{
			int _iCapacity = this.GetBufSize();

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);		

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf _cbuf = new ALProtocolBuf(_buf);

			this.ReadUnzipBuf(_cbuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}


	}
	
	// 返回邀请好友匹配请求
    public class ZALSALIO_002_008_RetInvitePlayer : _IALProtocolStructure
	{
		// 错误编码
		private int errorCode;

		public ZALSALIO_002_008_RetInvitePlayer()
		{
			errorCode = 0;
		}

		public byte getMainOrder() { return 2; }

		public byte getSubOrder() { return 8; }

		public int getErrorCode()
		{
			return errorCode;
		}

		public void setErrorCode(int _errorCode)
		{
			this.errorCode = _errorCode;
		}

		public int GetBufSize()
		{
			int _iLen = 4;

			return _iLen;
		}

		public int GetFullPackBufSize()
		{
			int _iLen = 6;	// GetBufSize() 数据长度 + 协议主副定义长度

			return _iLen;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			this.errorCode = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(errorCode);
		}

		/// <summary>
		/// 生成完整的网络传输数据包，包括包的总长，主副协议，协议数据，用于发包.
		/// </summary>
		public byte[] makeFullPackage()
		{
			// The capacity comes from GetBufSize() + 2 rather than GetFullPackBufSize(). Both give
			// 6 here because the body size is fixed at 4.
			int _iCapacity = this.GetBufSize() + 2;			// GetBufSize() 数据长度 + 协议主副定义长度

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);

			_buf.put(this.getMainOrder());	// 主协议定义
			_buf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf ==null)return;
		
			_recBuf.put(this.getMainOrder());	// 主协议定义
			_recBuf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_recBuf);	// 放入 报文体,不带长度的数据
		}

		/// <summary>
		/// 生成纯粹的报文体数据用于包体的传输使用.
		/// </summary>
		public byte[] makePackage()
		{
			int _iCapacity = this.GetBufSize();

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);		

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf _cbuf = new ALProtocolBuf(_buf);

			this.ReadUnzipBuf(_cbuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}


	}
	
	// 返回好友邀请
    public class ZALSALIO_002_009_OnMatchInvite : _IALProtocolStructure
	{
		// 邀请者uid
		private long inviterUid;
		// 邀请者name
		private string inviterName;
		// 副本ID
		private long dungeonId;
		// 组队人数
		private int teamPlayerNum;

		public ZALSALIO_002_009_OnMatchInvite()
		{
			inviterUid = 0;
			inviterName = string.Empty;
			dungeonId = 0;
			teamPlayerNum = 0;
		}

		public byte getMainOrder() { return 2; }

		public byte getSubOrder() { return 9; }

		public long getInviterUid()
		{
			return inviterUid;
		}

		public void setInviterUid(long _inviterUid)
		{
			this.inviterUid = _inviterUid;
		}

		public string getInviterName()
		{
			return inviterName;
		}

		public void setInviterName(string _inviterName)
		{
			this.inviterName = _inviterName;
		}

		public long getDungeonId()
		{
			return dungeonId;
		}

		public void setDungeonId(long _dungeonId)
		{
			this.dungeonId = _dungeonId;
		}

		public int getTeamPlayerNum()
		{
			return teamPlayerNum;
		}

		public void setTeamPlayerNum(int _teamPlayerNum)
		{
			this.teamPlayerNum = _teamPlayerNum;
		}

		public int GetBufSize()
		{
			// 20 covers the fixed fields: 8 for inviterUid, 8 for dungeonId and 4 for
			// teamPlayerNum. The name's size is added separately because it depends on the string.
			int _iLen = 20;
			_iLen += ALProtocolCommon.GetStringBufSize( inviterName );	// 邀请者name
			return _iLen;
		}

		public int GetFullPackBufSize()
		{
			// 22 is the 20 fixed bytes plus the two order bytes, so this always equals
			// GetBufSize() + 2.
			int _iLen = 22;	// GetBufSize() 数据长度 + 协议主副定义长度
			_iLen += ALProtocolCommon.GetStringBufSize( inviterName );	// 邀请者name
			return _iLen;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// The read order is long, string, long, int, matching PutUnzipBuf. Because the string
			// sits between the two longs, its encoded length decides where dungeonId and
			// teamPlayerNum are found.
			this.inviterUid = _buf.getLong();
			this.inviterName = _buf.getString();
			this.dungeonId = _buf.getLong();
			this.teamPlayerNum = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// The write order here must stay in step with ReadUnzipBuf above; moving inviterName
			// after the longs on one side only would scramble every field after it.
			_buf.putLong(inviterUid);
			_buf.putString(inviterName);
			_buf.putLong(dungeonId);
			_buf.putInt(teamPlayerNum);
		}

		/// <summary>
		/// 生成完整的网络传输数据包，包括包的总长，主副协议，协议数据，用于发包.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _iCapacity = this.GetBufSize() + 2;			// GetBufSize() 数据长度 + 协议主副定义长度

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);

			_buf.put(this.getMainOrder());	// 主协议定义
			_buf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf ==null)return;
		
			_recBuf.put(this.getMainOrder());	// 主协议定义
			_recBuf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_recBuf);	// 放入 报文体,不带长度的数据
		}

		/// <summary>
		/// 生成纯粹的报文体数据用于包体的传输使用.
		/// </summary>
		public byte[] makePackage()
		{
			int _iCapacity = this.GetBufSize();

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);		

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf _cbuf = new ALProtocolBuf(_buf);

			this.ReadUnzipBuf(_cbuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}


	}

	// 普通匹配房间用户信息
	public class ZALSALIO_002_010_NormalRoomUserInfo : _IALProtocolStructure
	{
		// uid
		private long uid;
		// cname
		private string cname;
		// 组ID
		private int groupId;
		// 是否是机器人
		private bool isAI;
		// AI级别
		private int aiLevel;
		// 阵容信息
		private Common.Common_Lineup lineupInfo;
		// 头像ID
		private long icon;

		public ZALSALIO_002_010_NormalRoomUserInfo()
		{
			uid = 0;
			cname = string.Empty;
			groupId = 0;
			isAI = false;
			aiLevel = 0;
			// A lineup object is created up front so GetBufSize, PutUnzipBuf and ReadUnzipBuf can
			// call into it straight away. Passing null to setLineupInfo would make those calls
			// throw NullReferenceException.
			lineupInfo = new Common.Common_Lineup();
			icon = 0;
		}

		/// <summary>
		/// Both order bytes are 0, unlike every other class in this file, so a full package built
		/// from this type starts with 0, 0.
		/// </summary>
		public byte getMainOrder() { return 0; }

		public byte getSubOrder() { return 0; }

		public long getUid()
		{
			return uid;
		}

		public void setUid(long _uid)
		{
			this.uid = _uid;
		}

		public string getCname()
		{
			return cname;
		}

		public void setCname(string _cname)
		{
			this.cname = _cname;
		}

		public int getGroupId()
		{
			return groupId;
		}

		public void setGroupId(int _groupId)
		{
			this.groupId = _groupId;
		}

		public bool getIsAI()
		{
			return isAI;
		}

		public void setIsAI(bool _isAI)
		{
			this.isAI = _isAI;
		}

		public int getAiLevel()
		{
			return aiLevel;
		}

		public void setAiLevel(int _aiLevel)
		{
			this.aiLevel = _aiLevel;
		}

		public Common.Common_Lineup getLineupInfo()
		{
			return lineupInfo;
		}

		public void setLineupInfo(Common.Common_Lineup _lineupInfo)
		{
			this.lineupInfo = _lineupInfo;
		}

		public long getIcon()
		{
			return icon;
		}

		public void setIcon(long _icon)
		{
			this.icon = _icon;
		}

		public int GetBufSize()
		{
			// 25 = 8 (uid) + 4 (groupId) + 1 (isAI) + 4 (aiLevel) + 8 (icon). The name string and
			// the lineup then add their own variable sizes.
			int _iLen = 25;
			_iLen += ALProtocolCommon.GetStringBufSize( cname );	// cname
			_iLen += lineupInfo.GetBufSize();	// 阵容信息
			return _iLen;
		}

		public int GetFullPackBufSize()
		{
			// 27 is those 25 fixed bytes plus the two order bytes, again equal to GetBufSize() +
			// 2.
			int _iLen = 27;	// GetBufSize() 数据长度 + 协议主副定义长度
			_iLen += ALProtocolCommon.GetStringBufSize( cname );	// cname
			_iLen += lineupInfo.GetBufSize();	// 阵容信息
			return _iLen;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			this.uid = _buf.getLong();
			this.cname = _buf.getString();
			this.groupId = _buf.getInt();
			this.isAI = _buf.get()!=0;
			this.aiLevel = _buf.getInt();
			// The lineup is parsed into the existing object in the middle of the record. It must
			// consume exactly the bytes its PutUnzipBuf wrote, or icon is read from the wrong
			// offset.
			this.lineupInfo.ReadUnzipBuf(_buf);
			this.icon = _buf.getLong();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(uid);
			_buf.putString(cname);
			_buf.putInt(groupId);
			// isAI is stored as one byte, 1 or 0, and the reader treats any nonzero byte as true.
			_buf.put(isAI?(byte)1:(byte)0);
			_buf.putInt(aiLevel);
			// The lineup's bytes sit between aiLevel and icon, so a reader has to parse the whole
			// lineup before it can reach icon.
			lineupInfo.PutUnzipBuf(_buf);
			_buf.putLong(icon);
		}

		/// <summary>
		/// 生成完整的网络传输数据包，包括包的总长，主副协议，协议数据，用于发包.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _iCapacity = this.GetBufSize() + 2;			// GetBufSize() 数据长度 + 协议主副定义长度

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);

			_buf.put(this.getMainOrder());	// 主协议定义
			_buf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf ==null)return;
		
			_recBuf.put(this.getMainOrder());	// 主协议定义
			_recBuf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_recBuf);	// 放入 报文体,不带长度的数据
		}

		/// <summary>
		/// 生成纯粹的报文体数据用于包体的传输使用.
		/// </summary>
		public byte[] makePackage()
		{
			// Body only, sized from GetBufSize, which already includes the cname and lineup sizes,
			// so the allocation matches what PutUnzipBuf writes.
			int _iCapacity = this.GetBufSize();

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);		

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			// Parses a bare body; for this type that means uid first, with no 0, 0 order bytes in
			// front.
			ALProtocolBuf _cbuf = new ALProtocolBuf(_buf);

			this.ReadUnzipBuf(_cbuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}


	}

}
