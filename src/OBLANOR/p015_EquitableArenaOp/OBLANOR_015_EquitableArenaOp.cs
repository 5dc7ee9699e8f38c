using System.Xml.Serialization;
namespace OBLANOR.p015_EquitableArenaOp
{
		/// <summary>
	/// 客户端发给服务器上部位，表示：请求查询自己的公平竞技信息
	///客户端操作导致的，服务器会返回 OBLANOR_015_0001_FeedbackEquitableArenaInfoType 或 OBLANOR_015_0002_FeedbackPickUpPhasePrizeResult 、 OBLANOR_015_0003_FeedbackPickUpBalanceBoxResult,
	///服务器返回处理可能会导致的服务器错误：
	///协议异常，未知错误
	///应用逻辑可能会导致的错误：
	///数据库错误
	/// </summary>
	public class OBLANOR_015_001_ReqQueryEquitableArenaInfo : ALBasicProtocolPack._IALProtocolStructure
	{


		/// <summary>
		/// This request carries no fields. The main and sub order alone identify it.
		/// </summary>
		public OBLANOR_015_001_ReqQueryEquitableArenaInfo ()
		{
			
		}

		public byte getMainOrder ()
		{
			// Main order 15 is shared by every request in this file. It must match the byte
			// written by makeFullPackage.
			return (byte)15;
		}

		public byte getSubOrder ()
		{
			// Sub order 1 must match the second byte written by makeFullPackage.
			return (byte)1;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			// The payload is empty, so the size is 0.
			int returnSize = 0;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// Only the 2 order bytes, because there is no payload.
			returnSize += 2;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
				
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
		
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// 0 + 2 = 2 bytes: just main order 15 and sub order 1.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)15);
		
			//write sub order
			_buf.put ((byte)1);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. A non-null buffer receives exactly 2 bytes.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)15);
		
			//write sub order
			_recBuf.put ((byte)1);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
			// Allocates a 0-length buffer, so the result holds no bytes.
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
			// Nothing is read, so any array, even an empty one, leaves this object unchanged.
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
	/// 客户端发给服务器上部位，表示：请求领取回合奖励
	///客户端操作导致的，服务器会返回 OBLANOR_015_0002_FeedbackPickUpPhasePrizeResult 
	///可能做检测的基础服务器错误：
	///协议异常
	///服务器返回处理可能会导致的服务器错误：
	///协议异常，未知错误
	///应用逻辑可能会导致的错误：
	///数据库错误、无效的积分领取（尚未达到、已领取）
	/// </summary>
	public class OBLANOR_015_002_ReqPickUpEquitableArenaPhasePrize : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// The phase to claim, sent as a 4-byte int.
		/// </summary>
		private int phase;

		public OBLANOR_015_002_ReqPickUpEquitableArenaPhasePrize ()
		{
			phase = 0;
		}

		public byte getMainOrder ()
		{
			return (byte)15;
		}

		public byte getSubOrder ()
		{
			return (byte)2;
		}
	
		public int getPhase ()
		{
			return this.phase;
		}
		public void setPhase (int _phase)
		{
			phase = _phase;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			int returnSize = 0;
			// One int gives 4 bytes.
			returnSize += 4;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// 4 for phase plus 2 order bytes gives 6.
			returnSize += 6;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// Must stay getInt to match putInt in PutUnzipBuf.
			this.phase = _buf.getInt ();
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt (this.phase);
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// For example, 4 + 2 = 6 bytes.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)15);
		
			//write sub order
			_buf.put ((byte)2);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. A non-null buffer needs 6 free bytes.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)15);
		
			//write sub order
			_recBuf.put ((byte)2);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
			// Payload only, 4 bytes.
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
			// The array must start at phase, with no order bytes.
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
	/// 客户端发给服务器上部位，表示：请求领取平衡宝箱
	///客户端操作导致的，服务器会返回 OBLANOR_015_0003_FeedbackPickUpBalanceBoxResult 
	///可能做检测的基础服务器错误：
	///协议异常
	///服务器返回处理可能会导致的服务器错误：
	///协议异常，未知错误
	///应用逻辑可能会导致的错误：
	///数据库错误、无效的积分领取（尚未达到、已领取）
	/// </summary>
	public class OBLANOR_015_003_ReqPickUpEquitableArenaBalanceBox : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// Sent as a 4-byte int. The value is passed through unchecked, so the caller supplies a
		/// value the server understands.
		/// </summary>
		private int arenaType;

		public OBLANOR_015_003_ReqPickUpEquitableArenaBalanceBox ()
		{
			arenaType = 0;
		}

		public byte getMainOrder ()
		{
			return (byte)15;
		}

		public byte getSubOrder ()
		{
			return (byte)3;
		}
	
		public int getArenaType ()
		{
			return this.arenaType;
		}
		public void setArenaType (int _arenaType)
		{
			arenaType = _arenaType;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			int returnSize = 0;
			// One int gives 4 bytes.
			returnSize += 4;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// 4 for arenaType plus 2 order bytes gives 6.
			returnSize += 6;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.arenaType = _buf.getInt ();
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt (this.arenaType);
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// For example, 4 + 2 = 6 bytes.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)15);
		
			//write sub order
			_buf.put ((byte)3);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. A non-null buffer needs 6 free bytes.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)15);
		
			//write sub order
			_recBuf.put ((byte)3);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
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
	/// 客户端发给服务器上部位，表示：请求开始一个新的竞技场周期及新的竞技场（竞技场周期开始后一定时间内有效）
	///客户端操作导致的，服务器会返回 OBLANOR_015_0001_FeedbackEquitableArenaInfoType
	///可能做检测的基础服务器错误：
	///协议异常
	///服务器返回处理可能会导致的服务器错误：
	///协议异常，未知错误
	///应用逻辑可能会导致的错误：
	///数据库错误、非新竞技场时间、SG出错
	/// </summary>
	public class OBLANOR_015_004_ReqOpenNewEquitableArena : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// Same layout as the balance-box request, a single 4-byte int. Only sub order 4 tells the
		/// two apart.
		/// </summary>
		private int arenaType;

		public OBLANOR_015_004_ReqOpenNewEquitableArena ()
		{
			arenaType = 0;
		}

		public byte getMainOrder ()
		{
			return (byte)15;
		}

		public byte getSubOrder ()
		{
			return (byte)4;
		}
	
		public int getArenaType ()
		{
			return this.arenaType;
		}
		public void setArenaType (int _arenaType)
		{
			arenaType = _arenaType;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			int returnSize = 0;
			// One int gives 4 bytes.
			returnSize += 4;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// 4 for arenaType plus 2 order bytes gives 6.
			returnSize += 6;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.arenaType = _buf.getInt ();
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt (this.arenaType);
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// For example, 4 + 2 = 6 bytes.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)15);
		
			//write sub order
			_buf.put ((byte)4);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. A non-null buffer needs 6 free bytes.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)15);
		
			//write sub order
			_recBuf.put ((byte)4);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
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
	/// 客户端发给服务器上部位，表示：请求加入一个竞技场
	///客户端操作导致的，服务器会返回 OBLANOR_015_0004_FeedbackJoinEquitableArenaMatchResult
	///可能做检测的基础服务器错误：
	///协议异常
	///服务器返回处理可能会导致的服务器错误：
	///协议异常，未知错误
	///应用逻辑可能会导致的错误：
	///竞技场开始时间已过（可作为频率攻击检测）、数据库错误、SG出错
	/// </summary>
	public class OBLANOR_015_005_ReqJoinEquitableArenaMatch : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// Same 4-byte layout as the other arenaType requests. The sub order 5 is what
		/// distinguishes this message.
		/// </summary>
		private int arenaType;

		public OBLANOR_015_005_ReqJoinEquitableArenaMatch ()
		{
			arenaType = 0;
		}

		public byte getMainOrder ()
		{
			return (byte)15;
		}

		public byte getSubOrder ()
		{
			return (byte)5;
		}
	
		public int getArenaType ()
		{
			return this.arenaType;
		}
		public void setArenaType (int _arenaType)
		{
			arenaType = _arenaType;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			int returnSize = 0;
			// One int gives 4 bytes.
			returnSize += 4;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// 4 for arenaType plus 2 order bytes gives 6.
			returnSize += 6;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.arenaType = _buf.getInt ();
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt (this.arenaType);
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// For example, 4 + 2 = 6 bytes.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)15);
		
			//write sub order
			_buf.put ((byte)5);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. A non-null buffer needs 6 free bytes.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)15);
		
			//write sub order
			_recBuf.put ((byte)5);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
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
	/// 客户端发给服务器上部位，表示：请求设置公平竞技场的队伍阵容
	/// </summary>
	public class OBLANOR_015_006_ReqSetEquitableArenaTeamLineup : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// Written first, as an 8-byte long.
		/// </summary>
		private long teamConfigID;
		/// <summary>
		/// A nested structure written with a 4-byte length prefix. It must not be null, because
		/// GetBufSize and PutUnzipBuf dereference it.
		/// </summary>
		private Common.Common_Lineup lineupInfo;

		public OBLANOR_015_006_ReqSetEquitableArenaTeamLineup ()
		{
			teamConfigID = (long)0;
			// Starts as a fresh instance, so the size methods work before setLineupInfo is called.
			lineupInfo = new Common.Common_Lineup();
		}

		public byte getMainOrder ()
		{
			return (byte)15;
		}

		public byte getSubOrder ()
		{
			return (byte)6;
		}
	
		public long getTeamConfigID ()
		{
			return this.teamConfigID;
		}
		public void setTeamConfigID (long _teamConfigID)
		{
			teamConfigID = _teamConfigID;
		}
	
		public Common.Common_Lineup getLineupInfo ()
		{
			return lineupInfo;
		}
		/// <summary>
		/// Stores the reference, not a copy. Later changes to the same object alter what is sent,
		/// and its size is read again each time GetBufSize runs.
		/// </summary>
		public void setLineupInfo (Common.Common_Lineup _lineupInfo)
		{
			lineupInfo = _lineupInfo;
		}

		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			int returnSize = 0;
			// 8 bytes for teamConfigID.
			returnSize += 8;
			// 4 bytes for the length prefix plus the nested size. For example, a 20-byte lineup
			// gives 8 + 4 + 20 = 32.
			returnSize +=4 + lineupInfo.GetBufSize ();
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// 10 is teamConfigID plus the 2 order bytes. For example, a 20-byte lineup gives 10 +
			// 4 + 20 = 34, which is GetBufSize() + 2.
			returnSize += 10;
			returnSize +=4 + lineupInfo.GetBufSize ();
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.teamConfigID = _buf.getLong ();
			// This is the prefix written by PutUnzipBuf, giving the number of bytes the nested
			// lineup occupies.
			int lineupInfoBytesLength = _buf.getInt();
			// Records where the lineup data starts, so the reader can jump past it afterwards.
			int readByteLength = _buf.getCurPos();
			this.lineupInfo.ReadUnzipBuf (_buf);
			// Moves to start + declared length rather than trusting where the nested read stopped.
			// This keeps any following data aligned even if the nested reader consumed a different
			// number of bytes.
			_buf.setPosition(readByteLength + lineupInfoBytesLength);
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong (this.teamConfigID);
		// The prefix must equal the byte count the next call writes. It is taken from the same
		// GetBufSize that the allocation used.
		_buf.putInt(lineupInfo.GetBufSize()); 
			this.lineupInfo.PutUnzipBuf (_buf);
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// For example, 32 + 2 = 34 bytes for a 20-byte lineup.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)15);
		
			//write sub order
			_buf.put ((byte)6);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. A non-null buffer needs GetBufSize() + 2 free bytes.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)15);
		
			//write sub order
			_recBuf.put ((byte)6);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
			// Payload only: the long, the length prefix, then the lineup.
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
			// The array must start at teamConfigID, with no order bytes.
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
	/// 客户端发给服务器上部位，表示：确认参赛
	///客户端操作导致的，服务器会返回 OBLANOR_015_0009_FeedbackConfirmArenaReadyResult
	///可能做检测的基础服务器错误：
	///协议异常
	///服务器返回处理可能会导致的服务器错误：
	///协议异常、SG出错
	///应用逻辑可能会导致的错误：
	///数据库错误
	/// </summary>
	public class OBLANOR_015_007_ReqConfirmEquitableArenaReady : ALBasicProtocolPack._IALProtocolStructure
	{

		/// <summary>
		/// No fields. The 2 order bytes (15, 7) are the whole message.
		/// </summary>
		public OBLANOR_015_007_ReqConfirmEquitableArenaReady ()
		{
			
		}

		public byte getMainOrder ()
		{
			return (byte)15;
		}

		public byte getSubOrder ()
		{
			return (byte)7;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			// The payload is empty.
			int returnSize = 0;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// Only the 2 order bytes.
			returnSize += 2;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
				
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
		
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// 0 + 2 = 2 bytes.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)15);
		
			//write sub order
			_buf.put ((byte)7);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. A non-null buffer receives 2 bytes.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)15);
		
			//write sub order
			_recBuf.put ((byte)7);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
			// Yields an empty array.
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
	/// 客户端发给服务器上部位，表示：查询当前的参赛信息
	/// 服务器会返回： OBLANOR_015_0007_FeedbackEqutableArenaConfirmingInfo
	///可能做检测的基础服务器错误：
	///协议异常
	///服务器返回处理可能会导致的服务器错误：
	///协议异常、SG出错
	///应用逻辑可能会导致的错误：
	///数据库错误
	/// </summary>
	public class OBLANOR_015_008_ReqQueryEquitableArenaConfirmingInfo : ALBasicProtocolPack._IALProtocolStructure
	{

		/// <summary>
		/// No fields. Identified by main order 15 and sub order 8 alone.
		/// </summary>
		public OBLANOR_015_008_ReqQueryEquitableArenaConfirmingInfo ()
		{
			
		}

		public byte getMainOrder ()
		{
			return (byte)15;
		}

		public byte getSubOrder ()
		{
			return (byte)8;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			// The payload is empty.
			int returnSize = 0;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// Only the 2 order bytes.
			returnSize += 2;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
				
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
		
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// 0 + 2 = 2 bytes.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)15);
		
			//write sub order
			_buf.put ((byte)8);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. A non-null buffer receives 2 bytes.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)15);
		
			//write sub order
			_recBuf.put ((byte)8);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
			// Yields an empty array.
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
	/// 客户端发给服务器上部位，表示：请求取消寻找对手
	///客户端操作导致的，服务器会返回 OBLANOR_015_0005_FeedbackJoinEquitableArenaMatchResult
	///可能做检测的基础服务器错误：
	///协议异常
	///服务器返回处理可能会导致的服务器错误：
	///协议异常，未知错误
	///应用逻辑可能会导致的错误：
	///数据库错误、非新竞技场时间、SG出错
	/// </summary>
	public class OBLANOR_015_009_ReqCancelAreanMatch : ALBasicProtocolPack._IALProtocolStructure
	{

		/// <summary>
		/// No fields. Identified by main order 15 and sub order 9 alone.
		/// </summary>
		public OBLANOR_015_009_ReqCancelAreanMatch ()
		{
			
		}

		public byte getMainOrder ()
		{
			return (byte)15;
		}

		public byte getSubOrder ()
		{
			return (byte)9;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			// The payload is empty.
			int returnSize = 0;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// Only the 2 order bytes.
			returnSize += 2;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
				
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
		
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// 0 + 2 = 2 bytes.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)15);
		
			//write sub order
			_buf.put ((byte)9);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. A non-null buffer receives 2 bytes.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)15);
		
			//write sub order
			_recBuf.put ((byte)9);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
			// Yields an empty array.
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
	/// 客户端发给服务器上部位，表示：请求查询指定类型的公平竞技信息
	///客户端操作导致的，服务器会返回 OBLANOR_015_0001_FeedbackEquitableArenaInfoType 或 OBLANOR_015_0002_FeedbackPickUpPhasePrizeResult 、 OBLANOR_015_0003_FeedbackPickUpBalanceBoxResult,
	///服务器返回处理可能会导致的服务器错误：
	///协议异常，未知错误
	///应用逻辑可能会导致的错误：
	///数据库错误
	/// </summary>
	public class OBLANOR_015_010_ReqQueryEquitableArenaInfoOfType : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// Sent as a 4-byte int. Same layout as the other arenaType requests, told apart by sub
		/// order 10.
		/// </summary>
		private int arenaType;

		public OBLANOR_015_010_ReqQueryEquitableArenaInfoOfType ()
		{
			arenaType = 0;
		}

		public byte getMainOrder ()
		{
			return (byte)15;
		}

		public byte getSubOrder ()
		{
			return (byte)10;
		}
	
		public int getArenaType ()
		{
			return this.arenaType;
		}
		public void setArenaType (int _arenaType)
		{
			arenaType = _arenaType;
		}
	
		/// <summary>
		/// 返回待解压且不计算协议帧头的协议数据长度
		/// </summary>
		public int GetBufSize ()
		{
			int returnSize = 0;
			// One int gives 4 bytes.
			returnSize += 4;
		
			return returnSize;
		}

		/// <summary>
		/// 返回待解压且计算协议帧头的协议数据长度
		/// </summary>
		public int GetFullPackBufSize ()
		{ 
			int returnSize = 0;
			// 4 for arenaType plus 2 order bytes gives 6.
			returnSize += 6;
		
			return returnSize;
		}
		
		/// <summary>
		/// 解析待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void ReadUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// Must stay getInt to match putInt in PutUnzipBuf.
			this.arenaType = _buf.getInt ();
		}

		/// <summary>
		/// 将协议写为待解压且不包含协议头的协议数据（frame的data）
		/// </summary>
		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt (this.arenaType);
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public byte[] makeFullPackage ()
		{
			// For example, 4 + 2 = 6 bytes.
			int frameLength = GetBufSize () + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate (frameLength);
		
			//write main order
			_buf.put ((byte)15);
		
			//write sub order
			_buf.put ((byte)10);
		
			//write data
			PutUnzipBuf (_buf);

			return _buf.getBuf ();
		}

		/// <summary>
		/// 生成完整待解压协议数据
		/// </summary>
		public void makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored. A non-null buffer needs 6 free bytes.
			if (_recBuf == null) {
				return;
			}
			//write main order
			_recBuf.put ((byte)15);
		
			//write sub order
			_recBuf.put ((byte)10);
		
			//write data
			PutUnzipBuf (_recBuf);

		}
		
		/// <summary>
		/// 生成协议数据
		/// </summary>
		public byte[] makePackage ()
		{
			// Payload only, 4 bytes.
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
			// The array must start at arenaType, with no order bytes.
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
