/*
 * Holds message 15_8: an expiry time, two variable-length lists A and B of
 * ZALSALIO_AreanConfirmPlayerInfo entries, and a dungeon id. The body is long expiredTime, then a
 * short count and entries for A, then a short count and entries for B, then long dungeonId, with
 * every entry preceded by its own int byte length. GetBufSize walks both lists to size the body,
 * PutUnzipBuf writes it in that order, and ReadUnzipBuf appends decoded entries to the lists the
 * instance already holds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p015_EquitableArenaOp
{
	/// <summary>
	/// [确认公平竞技场匹配结果时确认实时讯息(15_8)]
	/// </summary>
	public class ZALSALIO_015_008_RetQueryEquitableArenaConfirmingInfo : ALBasicProtocolPack._IALProtocolStructure
	{
		public  ZALSALIO_015_008_RetQueryEquitableArenaConfirmingInfo()
		{
			expiredTime = 0;
			// The lists start empty rather than null, so GetBufSize and PutUnzipBuf can iterate
			// them before any add call.
			playerListA = new System.Collections.Generic.List<Common.ZALSALIO_AreanConfirmPlayerInfo>();
			playerListB = new System.Collections.Generic.List<Common.ZALSALIO_AreanConfirmPlayerInfo>();
			dungeonId = 0;
		}

		public byte getMainOrder()
		{
			return 15;
		}

		public byte getSubOrder()
		{
			return 8;
		}


		public long getExpiredTime()
		{ 
			return expiredTime;
		}

		public void setExpiredTime(long _expiredTime)
		{ 
			expiredTime = _expiredTime;
		}



		/// <summary>
		/// Returns the live list, so changes made through it change what gets encoded.
		/// </summary>
		public System.Collections.Generic.List<Common.ZALSALIO_AreanConfirmPlayerInfo> getPlayerListA()
		{ 
			return playerListA;
		}

		public void addPlayerListA(Common.ZALSALIO_AreanConfirmPlayerInfo _playerListA)
		{ 
			 this.playerListA.Add(_playerListA);
		}


		public System.Collections.Generic.List<Common.ZALSALIO_AreanConfirmPlayerInfo> getPlayerListB()
		{ 
			return playerListB;
		}

		public void addPlayerListB(Common.ZALSALIO_AreanConfirmPlayerInfo _playerListB)
		{ 
			 this.playerListB.Add(_playerListB);
		}


		public long getDungeonId()
		{ 
			return dungeonId;
		}

		public void setDungeonId(long _dungeonId)
		{ 
			dungeonId = _dungeonId;
		}

		public int GetBufSize() 
		{
			// 16 covers the two longs, expiredTime and dungeonId. Each list then adds 2 for its
			// short count, plus 4 and the entry size for every entry. For example, two A entries
			// of 20 bytes each and an empty B list give 16 + 2 + 2 * (4 + 20) + 2 = 68.
			int buf_size = 16;

			buf_size += 2;
			for(int i = 0; i < playerListA.Count; ++i)
			{
				var byPlayerListAInfo = playerListA[i];
				buf_size += 4 + byPlayerListAInfo.GetBufSize();
			}
			buf_size += 2;
			for(int i = 0; i < playerListB.Count; ++i)
			{
				var byPlayerListBInfo = playerListB[i];
				buf_size += 4 + byPlayerListBInfo.GetBufSize();
			}

			return buf_size;
		}

		public int GetFullPackBufSize()
		{
			// Same sum, starting 2 higher for the order bytes; the example above gives 70.
			int buf_size = 18;

			buf_size += 2;
			for(int i = 0; i < playerListA.Count; ++i)
			{
				var byPlayerListAInfo = playerListA[i];
				buf_size += 4 + byPlayerListAInfo.GetBufSize();
			}
			buf_size += 2;
			for(int i = 0; i < playerListB.Count; ++i)
			{
				var byPlayerListBInfo = playerListB[i];
				buf_size += 4 + byPlayerListBInfo.GetBufSize();
			}

			return buf_size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			expiredTime  = _buf.getLong();
			{
				// A count of 0 or less skips the loop and adds nothing to playerListA.
				short listCnt = _buf.getShort();
				for(int i = 0; i < listCnt; ++i)
				{
					// Decoded entries are appended, not substituted, so decoding into an instance
					// that already holds entries keeps the old ones as well.
					var byPlayerListAInfo = new ZALSALIO_AreanConfirmPlayerInfo();
					int playerListAInfoSize = _buf.getInt();
					int playerListAInfoBufPos = _buf.getCurPos();
					byPlayerListAInfo.ReadUnzipBuf(_buf);
					// Jumps to the position the length prefix promised, so the next entry is read
					// at the right offset even if ReadUnzipBuf consumed a different number of
					// bytes than the sender wrote.
					_buf.setPosition(playerListAInfoBufPos + playerListAInfoSize);
					playerListA.Add(byPlayerListAInfo);
				}
			}
			{
				short listCnt = _buf.getShort();
				for(int i = 0; i < listCnt; ++i)
				{
					var byPlayerListBInfo = new ZALSALIO_AreanConfirmPlayerInfo();
					int playerListBInfoSize = _buf.getInt();
					int playerListBInfoBufPos = _buf.getCurPos();
					byPlayerListBInfo.ReadUnzipBuf(_buf);
					_buf.setPosition(playerListBInfoBufPos + playerListBInfoSize);
					playerListB.Add(byPlayerListBInfo);
				}
			}
			dungeonId  = _buf.getLong();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(expiredTime);
			// The count is cast to short, so each list can round-trip at most 32767 entries.
			_buf.putShort((short)playerListA.Count);
			for(int i = 0; i < playerListA.Count; ++i)
			{
				var byPlayerListAInfo = playerListA[i];
				// Each entry is prefixed with its GetBufSize, the value the reader uses to skip to
				// the next entry.
				_buf.putInt(byPlayerListAInfo.GetBufSize());
				byPlayerListAInfo.PutUnzipBuf(_buf);
			}
			_buf.putShort((short)playerListB.Count);
			for(int i = 0; i < playerListB.Count; ++i)
			{
				var byPlayerListBInfo = playerListB[i];
				_buf.putInt(byPlayerListBInfo.GetBufSize());
				byPlayerListBInfo.PutUnzipBuf(_buf);
			}
			_buf.putLong(dungeonId);
		}

		public byte[] makeFullPackage()
		{
			int buf_size = GetBufSize() + 2;
			ALProtocolBuf rec_buf = ALProtocolBuf.allocate(buf_size);
			rec_buf.put(getMainOrder());	//写入主协议
			rec_buf.put(getSubOrder());	//写入子协议

			PutUnzipBuf(rec_buf);
			return rec_buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if(_recBuf == null)
			{
				return;
			}
			_recBuf.put(getMainOrder());	//写入主协议
			_recBuf.put(getSubOrder());		//写入子协议
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int buf_size = GetBufSize();
			ALProtocolBuf rec_buf = ALProtocolBuf.allocate(buf_size);
			PutUnzipBuf(rec_buf);
			return rec_buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf rec_buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(rec_buf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}

		private long	expiredTime;	//参加匹配到期时间

		private System.Collections.Generic.List<Common.ZALSALIO_AreanConfirmPlayerInfo> playerListA;	//A方玩家

		private System.Collections.Generic.List<Common.ZALSALIO_AreanConfirmPlayerInfo> playerListB;	//B方玩家

		private long	dungeonId;	//战斗副本id

	}

}
