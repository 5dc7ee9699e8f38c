using System.Xml.Serialization;
namespace OBLANOR.p014_GuildOp
{
		/// <summary>
	/// 客户端发给服务器上部位，表示： 客户端请求公会捐赠列表
	///客户端操作导致的，服务器会返回 OBLANOR_013_026_FeedbackGuildFuserList:
	///可能做检测的基础服务器错误：
	///公会未找到
	///协议异常
	///服务器返回处理可能会导致的服务器错误：
	///协议异常
	///应用逻辑可能会导致的错误：
	///数据库错误
	/// </summary>
	public class OBLANOR_014_032_ReqGuildDonateLogList : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// The only payload field. It takes 8 bytes on the wire, which is why GetBufSize returns 8.
		/// </summary>
		private long guildId;

		/// <summary>
		/// The default guild id is 0. It is sent as is if setGuildId is never called.
		/// </summary>
		public OBLANOR_014_032_ReqGuildDonateLogList ()
		{
			guildId = (long)0;
		}

		/// <summary>
		/// Main order 14 is shared by every request in this file. It must equal the first byte
		/// written by both makeFullPackage overloads.
		/// </summary>
		public byte getMainOrder ()
		{
			return (byte)14;
		}

		/// <summary>
		/// Sub order 32 identifies this request within main order 14. It must equal the second byte
		/// written by makeFullPackage.
		/// </summary>
		public byte getSubOrder ()
		{
			return (byte)32;
		}
	
		public long getGuildId ()
		{
			return this.guildId;
		}
		public void setGuildId (long _guildId)
		{
			guildId = _guildId;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			int returnSize = 0;
			// One long (guildId) takes 8 bytes. This must stay in step with PutUnzipBuf, or
			// allocate will size the buffer wrongly.
			returnSize += 8;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// 10 is the 8-byte guildId plus the 2 order bytes. It equals GetBufSize() + 2, the
			// size makeFullPackage allocates.
			returnSize += 10;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// Field order must match PutUnzipBuf exactly. The read advances the buffer position by
			// 8.
			this.guildId = _buf.getLong ();
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong (this.guildId);
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// The 2 extra bytes hold the main and sub order written before the payload. For
			// example, 8 + 2 = 10 bytes in total.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)14);
		
			//write sub order
			_buf.put ((byte)32);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null target buffer is ignored silently and nothing is written. The caller gets no
			// signal that the package was not built.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)14);
		
			//write sub order
			_recBuf.put ((byte)32);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
			// No order header here, so the result is only the 8-byte payload. The receiver must
			// already know which message it is.
			int frameLength = GetBufSize ();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write data
			PutUnzipBuf (_buf);
			return _buf.getBuf ();
		}
		
		/// <summary>
		/// 解析协议数据（不含2字节主次序）
		/// </summary>
		public void readPackage (byte[] _buf)
		{
			// Wraps the array without skipping anything. The caller must pass the data with the 2
			// order bytes already removed.
			ALBasicProtocolPack.ALProtocolBuf _ALBuf = new ALBasicProtocolPack.ALProtocolBuf (_buf);
		
			this.ReadUnzipBuf (_ALBuf);
		}

		/// <summary>
		/// 解析协议数据（不含2字节主次序）
		/// </summary>
		public void readPackage (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf (_buf);
		}
	}
		/// <summary>
	/// 客户端发给服务器上部位，表示： 客户端请求公会捐赠
	///客户端操作导致的，服务器会返回 OBLANOR_013_026_FeedbackGuildFuserList:
	///可能做检测的基础服务器错误：
	///公会未找到
	///协议异常
	///服务器返回处理可能会导致的服务器错误：
	///协议异常
	///应用逻辑可能会导致的错误：
	///数据库错误，应用逻辑错误（用户无对应公会）
	/// </summary>
	public class OBLANOR_014_033_ReqSendGuildDonate : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// Written first, so it must also be read first.
		/// </summary>
		private long guildId;
		/// <summary>
		/// Written after guildId. Swapping the order breaks compatibility with the server layout.
		/// </summary>
		private long cardId;

		public OBLANOR_014_033_ReqSendGuildDonate ()
		{
			guildId = (long)0;
			cardId = (long)0;
		}

		public byte getMainOrder ()
		{
			return (byte)14;
		}

		public byte getSubOrder ()
		{
			return (byte)33;
		}
	
		public long getGuildId ()
		{
			return this.guildId;
		}
		public void setGuildId (long _guildId)
		{
			guildId = _guildId;
		}
	
		public long getCardId ()
		{
			return this.cardId;
		}
		public void setCardId (long _cardId)
		{
			cardId = _cardId;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			int returnSize = 0;
			// Two longs (guildId, cardId) are 8 + 8 = 16 bytes of payload.
			returnSize += 8 + 8;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// 10 covers guildId plus the 2 order bytes, and 8 covers cardId. For example, 10 + 8 =
			// 18 = 16 + 2.
			returnSize += 10 + 8;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// Reads must follow the write order in PutUnzipBuf: guildId, then cardId.
			this.guildId = _buf.getLong ();
			this.cardId = _buf.getLong ();
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong (this.guildId);
			_buf.putLong (this.cardId);
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// For example, 16 + 2 = 18 bytes, the same as GetFullPackBufSize.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)14);
		
			//write sub order
			_buf.put ((byte)33);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. Otherwise the caller's buffer must have at least 18 bytes
			// of room from its current position.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)14);
		
			//write sub order
			_recBuf.put ((byte)33);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
			// Payload only, 16 bytes, with no order header.
			int frameLength = GetBufSize ();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write data
			PutUnzipBuf (_buf);
			return _buf.getBuf ();
		}
		
		/// <summary>
		/// 解析协议数据（不含2字节主次序）
		/// </summary>
		public void readPackage (byte[] _buf)
		{
			// The array must start at guildId, without the 2 order bytes.
			ALBasicProtocolPack.ALProtocolBuf _ALBuf = new ALBasicProtocolPack.ALProtocolBuf (_buf);
		
			this.ReadUnzipBuf (_ALBuf);
		}

		/// <summary>
		/// 解析协议数据（不含2字节主次序）
		/// </summary>
		public void readPackage (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf (_buf);
		}
	}
		/// <summary>
	/// 客户端发给服务器上部位，表示： 客户端请求领取公会捐赠
	///客户端操作导致的，服务器会返回 OBLANOR_013_026_FeedbackGuildFuserList:
	///可能做检测的基础服务器错误：
	///公会未找到
	///协议异常
	///服务器返回处理可能会导致的服务器错误：
	///协议异常
	///应用逻辑可能会导致的错误：
	///数据库错误
	/// </summary>
	public class OBLANOR_014_034_ReqDoGuildDonate : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// The three longs are written in declaration order: guildId, reqDonateId, cardId.
		/// </summary>
		private long guildId;
		private long reqDonateId;
		private long cardId;

		public OBLANOR_014_034_ReqDoGuildDonate ()
		{
			guildId = (long)0;
			reqDonateId = (long)0;
			cardId = (long)0;
		}

		public byte getMainOrder ()
		{
			return (byte)14;
		}

		public byte getSubOrder ()
		{
			return (byte)34;
		}
	
		public long getGuildId ()
		{
			return this.guildId;
		}
		public void setGuildId (long _guildId)
		{
			guildId = _guildId;
		}
	
		public long getReqDonateId ()
		{
			return this.reqDonateId;
		}
		public void setReqDonateId (long _reqDonateId)
		{
			reqDonateId = _reqDonateId;
		}
	
		public long getCardId ()
		{
			return this.cardId;
		}
		public void setCardId (long _cardId)
		{
			cardId = _cardId;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			int returnSize = 0;
			// Three longs give 8 + 8 + 8 = 24 bytes of payload.
			returnSize += 8 + 
				8 + 
				8;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// 10 is the first long plus the 2 order bytes. For example, 10 + 8 + 8 = 26 = 24 + 2.
			returnSize += 10 + 
				8 + 
				8;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// The order must mirror PutUnzipBuf. Reading reqDonateId and cardId the other way
			// round would swap their values silently.
			this.guildId = _buf.getLong ();
			this.reqDonateId = _buf.getLong ();
			this.cardId = _buf.getLong ();
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong (this.guildId);
			_buf.putLong (this.reqDonateId);
			_buf.putLong (this.cardId);
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// For example, 24 + 2 = 26 bytes.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)14);
		
			//write sub order
			_buf.put ((byte)34);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. A non-null buffer needs 26 free bytes.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)14);
		
			//write sub order
			_recBuf.put ((byte)34);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
			// Payload only, 24 bytes.
			int frameLength = GetBufSize ();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write data
			PutUnzipBuf (_buf);
			return _buf.getBuf ();
		}
		
		/// <summary>
		/// 解析协议数据（不含2字节主次序）
		/// </summary>
		public void readPackage (byte[] _buf)
		{
			// The array must start at guildId, with no order bytes.
			ALBasicProtocolPack.ALProtocolBuf _ALBuf = new ALBasicProtocolPack.ALProtocolBuf (_buf);
		
			this.ReadUnzipBuf (_ALBuf);
		}

		/// <summary>
		/// 解析协议数据（不含2字节主次序）
		/// </summary>
		public void readPackage (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf (_buf);
		}
	}
		/// <summary>
	/// 客户端发给服务器上部位，表示： 客户端请求刷新工会捐赠信息
	/// </summary>
	public class OBLANOR_014_037_ReqRefreshDonateTotalTimeTag : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// A long followed by an int gives a payload of mixed width. Offsets are 0 for guildId and
		/// 8 for timeTag.
		/// </summary>
		private long guildId;
		/// <summary>
		/// A 4-byte int, unlike the long fields in the rest of this file.
		/// </summary>
		private int timeTag;

		public OBLANOR_014_037_ReqRefreshDonateTotalTimeTag ()
		{
			guildId = (long)0;
			timeTag = 0;
		}

		public byte getMainOrder ()
		{
			return (byte)14;
		}

		public byte getSubOrder ()
		{
			return (byte)37;
		}
	
		public long getGuildId ()
		{
			return this.guildId;
		}
		public void setGuildId (long _guildId)
		{
			guildId = _guildId;
		}
	
		public int getTimeTag ()
		{
			return this.timeTag;
		}
		public void setTimeTag (int _timeTag)
		{
			timeTag = _timeTag;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			int returnSize = 0;
			// 8 for guildId plus 4 for timeTag gives 12 bytes.
			returnSize += 8 + 
				4;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// 10 is guildId plus the 2 order bytes, and 4 is timeTag. For example, 10 + 4 = 14 =
			// 12 + 2.
			returnSize += 10 + 
				4;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.guildId = _buf.getLong ();
			// Must be read with getInt, not getLong, to match putInt in PutUnzipBuf. A wider read
			// would run past the payload.
			this.timeTag = _buf.getInt ();
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong (this.guildId);
			_buf.putInt (this.timeTag);
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// For example, 12 + 2 = 14 bytes.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)14);
		
			//write sub order
			_buf.put ((byte)37);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. A non-null buffer needs 14 free bytes.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)14);
		
			//write sub order
			_recBuf.put ((byte)37);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
			// Payload only, 12 bytes.
			int frameLength = GetBufSize ();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write data
			PutUnzipBuf (_buf);
			return _buf.getBuf ();
		}
		
		/// <summary>
		/// 解析协议数据（不含2字节主次序）
		/// </summary>
		public void readPackage (byte[] _buf)
		{
			// The array must start at guildId, with no order bytes.
			ALBasicProtocolPack.ALProtocolBuf _ALBuf = new ALBasicProtocolPack.ALProtocolBuf (_buf);
		
			this.ReadUnzipBuf (_ALBuf);
		}

		/// <summary>
		/// 解析协议数据（不含2字节主次序）
		/// </summary>
		public void readPackage (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf (_buf);
		}
	}
}
