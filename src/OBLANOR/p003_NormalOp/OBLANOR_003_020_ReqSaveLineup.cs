/*
 * OBLANOR_003_020_ReqSaveLineup.cs
 * 请求保存阵型
 */
using ALBasicProtocolPack;


namespace OBLANOR.p003_NormalOp
{
	/// <summary>
	/// Request sent under main order 3 and sub order 20. Its body is teamConfigID followed by a
	/// length-prefixed Common_Lineup.
	/// </summary>
	public class OBLANOR_003_020_ReqSaveLineup : _IALProtocolStructure
	{
		private long teamConfigID;				// 战队配置ID
		private Common.Common_Lineup lineup;				// 阵型

		public OBLANOR_003_020_ReqSaveLineup()
		{
			teamConfigID = 0L;
			// lineup starts as a fresh instance so that reading can fill it in place.
			lineup = new Common.Common_Lineup();
		}

		public byte getMainOrder()
		{
			return (byte)3;
		}

		public byte getSubOrder()
		{
			return (byte)20;
		}


		public long getTeamConfigID()
		{
			return teamConfigID;
		}

		public void setTeamConfigID(long _teamConfigID)
		{
			teamConfigID = _teamConfigID;
		}

		public Common.Common_Lineup getLineup()
		{
			return lineup;
		}

		public void setLineup(Common.Common_Lineup _lineup)
		{
			lineup = _lineup;
		}

		// 取得数据缓冲长度
		public int GetBufSize()
		{
			int nLen = 8;
			// The size depends on the lineup: 8 bytes for teamConfigID, 4 for the prefix, then the
			// lineup's own size. If lineup.GetBufSize() were 20, the body would be 32 bytes.
			nLen += 4 + lineup.GetBufSize();
			return nLen;
		}

		// 取得数据包长度
		public int GetFullPackBufSize()
		{
			int nLen = 10;
			// The same sum plus the two order bytes, so 34 in that example.
			nLen += 4 + lineup.GetBufSize();
			return nLen;
		}

		// 从发送/接收缓冲区中读取协议内容（由程序自动调用）
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			teamConfigID = _buf.getLong();
			// The prefix giving the lineup's byte count. It is read after the long so the order
			// matches PutUnzipBuf.
			int nStructSize = _buf.getInt();
			int nSbhPos1 = _buf.getCurPos();
			lineup.ReadUnzipBuf(_buf);
			// Moves to the lineup's start plus its declared size, so the position after this call
			// does not depend on how many bytes lineup.ReadUnzipBuf consumed.
			_buf.setPosition(nSbhPos1 + nStructSize);
		}

		// 将协议内容写入发送/接收缓冲区(由程序自动调用)
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(teamConfigID);
			// The prefix must equal what lineup.PutUnzipBuf writes next, because the reader skips
			// exactly that many bytes.
			_buf.putInt(lineup.GetBufSize());
			lineup.PutUnzipBuf(_buf);
		}

		// 将协议全部内容打包并返回打包后的内容
		public byte[] makeFullPackage()
		{
			//预测需要的内存大小
			int nTotalPackSize = GetBufSize() + 2;
			// The allocation uses the current lineup size, so it matches whatever lineup holds at
			// packing time.
			ALProtocolBuf buf = ALProtocolBuf.allocate(nTotalPackSize);

			//增加离散抽取的包头内容(用于协议解析匹配)
			buf.put(getMainOrder());
			buf.put(getSubOrder());

			//继续增加包体内容
			PutUnzipBuf(buf);

			return buf.getBuf();
		}
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// Nothing is written for a null buffer.
			if(_recBuf == null) {
				return;
			}
			//增加离散抽取的包头内容(用于协议解析匹配)
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());

			//继续增加包体内容
			PutUnzipBuf(_recBuf);
		}

		// 将协议主体内容打包
		public byte[] makePackage()
		{
			//预测需要的内存大小
			int nTotalPackSize = GetBufSize();
			ALProtocolBuf buf = ALProtocolBuf.allocate(nTotalPackSize);

			//增加包体内容
			PutUnzipBuf(buf);

			return buf.getBuf();
		}

		// 将[协议主体内容]的byte数组解析为本协议结构
		public void readPackage(byte[] _buf)
		{
			//生成内存并解析
			ALProtocolBuf buf = new ALProtocolBuf(_buf);
			// The array must start at teamConfigID, with no order bytes in front.
			ReadUnzipBuf(buf);
		}

		// 将[协议主体内容]的ALProtocolBuf解析为本协议结构
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
