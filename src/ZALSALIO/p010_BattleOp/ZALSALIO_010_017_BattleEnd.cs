/*
 * Builds and parses the end-of-battle message, with order bytes 10 and 17. Callers fill it through
 * the add methods or by changing the lists the getters return. GetBufSize walks those lists to
 * size the buffer. PutUnzipBuf writes winners, team statistics, camps and surrender ids in that
 * order and hands each team item and camp to its own PutUnzipBuf. ReadUnzipBuf walks the same
 * sequence: it creates one new item per count and lets that item consume its own bytes, so each
 * nested type must read exactly what it writes.
 */
using System;
using System.Collections.Generic;

namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// End-of-battle result. It has a variable length and is made of four lists, each prefixed by
	/// a 2-byte count.
	/// </summary>
	public class ZALSALIO_010_017_BattleEnd : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// Serialized first, as a short count followed by 4-byte ints.
		/// </summary>
		private List<int> winGroupIds;
		/// <summary>
		/// Serialized second. Each item's size comes from its own GetBufSize.
		/// </summary>
		private List<Common.ZALSALIO_Stastics_TeamDataItem> teamStastics;
		private List<ZALSALIO_010_017_Inter_Camp> campList;	//战报数据
		/// <summary>
		/// Serialized last, as a short count followed by 4-byte ints.
		/// </summary>
		private List<int> surrenderGroupIds;
		public ZALSALIO_010_017_BattleEnd()
		{
			this.winGroupIds = new List<int>();	//赢得组ID
			this.teamStastics = new List<Common.ZALSALIO_Stastics_TeamDataItem>();	//组的战斗数据
			this.campList = new List<ZALSALIO_010_017_Inter_Camp>();	//战报数据
			this.surrenderGroupIds = new List<int>();	//最终投降的组ID
		}
		public byte getMainOrder()
		{
			//协议的主序号
			return 10;
		}
		public byte getSubOrder()
		{
			//协议的子序号
			return 17;
		}
		/// <summary>
		/// Returns the live list, so items added through it are serialized too.
		/// </summary>
		public List<int> getWinGroupIds()
		{
			return this.winGroupIds;
		}
		public void addWinGroupIds( int _winGroupIds)
		{
			this.winGroupIds.Add(_winGroupIds);
		}
		public List<Common.ZALSALIO_Stastics_TeamDataItem> getTeamStastics()
		{
			return this.teamStastics;
		}
		public void addTeamStastics( Common.ZALSALIO_Stastics_TeamDataItem _teamStastics)
		{
			this.teamStastics.Add(_teamStastics);
		}
		public List<ZALSALIO_010_017_Inter_Camp> getCampList()
		{
			return this.campList;
		}
		public void addCampList( ZALSALIO_010_017_Inter_Camp _campList)
		{
			this.campList.Add(_campList);
		}
		public List<int> getSurrenderGroupIds()
		{
			return this.surrenderGroupIds;
		}
		public void addSurrenderGroupIds( int _surrenderGroupIds)
		{
			this.surrenderGroupIds.Add(_surrenderGroupIds);
		}
		/// <summary>
		/// Each list costs 2 bytes for its count plus its items. Win ids are 4 bytes each; the
		/// other two lists ask each item for its size, and surrender ids are 4 bytes each. Example:
		/// 2 winners, no team data, one camp with 3 groups and no surrender give
		/// (2 + 8) + 2 + (2 + 142) + 2 = 158.
		/// </summary>
		public int GetBufSize()
		{
			int bufSize = 0;
			bufSize += 2 + this.winGroupIds.Count * 4;
			bufSize += 2;
			for (int i = 0; i < this.teamStastics.Count; i++)
			{
				bufSize += this.teamStastics[i].GetBufSize();
			}
			bufSize += 2;
			for (int i = 0; i < this.campList.Count; i++)
			{
				bufSize += this.campList[i].GetBufSize();
			}
			bufSize += 2 + this.surrenderGroupIds.Count * 4;
			return bufSize;
		}
		/// <summary>
		/// The same sum plus 2 for the order bytes, so 160 in the example above.
		/// </summary>
		public int GetFullPackBufSize()
		{
			// Starts at 2 for the order bytes. Each later step must stay in step with GetBufSize,
			// or the two sizes drift apart.
			int bufSize = 2;
			bufSize += 2 + this.winGroupIds.Count * 4;
			bufSize += 2;
			for (int i = 0; i < this.teamStastics.Count; i++)
			{
				bufSize += this.teamStastics[i].GetBufSize();
			}
			bufSize += 2;
			for (int i = 0; i < this.campList.Count; i++)
			{
				bufSize += this.campList[i].GetBufSize();
			}
			bufSize += 2 + this.surrenderGroupIds.Count * 4;
			return bufSize;
		}
		/// <summary>
		/// Items are appended to the current lists without clearing them. Decoding into an instance
		/// that already holds data keeps the old items in front of the new ones.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// Each count is read as a signed short. A negative value makes its loop run zero
			// times.
			short winGroupIdsCount = _buf.getShort();
			for (int i = 0; i < winGroupIdsCount; i++)
			{
				int tempWinGroupIds = 0;
				tempWinGroupIds = _buf.getInt();
				this.winGroupIds.Add(tempWinGroupIds);
			}
			short teamStasticsCount = _buf.getShort();
			for (int i = 0; i < teamStasticsCount; i++)
			{
				// A new item per entry lets each one read its own bytes and leaves the buffer at
				// the start of the next entry.
				Common.ZALSALIO_Stastics_TeamDataItem tempTeamStastics = new Common.ZALSALIO_Stastics_TeamDataItem();
				tempTeamStastics.ReadUnzipBuf(_buf);
				this.teamStastics.Add(tempTeamStastics);
			}
			short campListCount = _buf.getShort();
			for (int i = 0; i < campListCount; i++)
			{
				ZALSALIO_010_017_Inter_Camp tempCampList = new ZALSALIO_010_017_Inter_Camp();
				tempCampList.ReadUnzipBuf(_buf);
				this.campList.Add(tempCampList);
			}
			short surrenderGroupIdsCount = _buf.getShort();
			for (int i = 0; i < surrenderGroupIdsCount; i++)
			{
				int tempSurrenderGroupIds = 0;
				tempSurrenderGroupIds = _buf.getInt();
				this.surrenderGroupIds.Add(tempSurrenderGroupIds);
			}
		}
		/// <summary>
		/// The four blocks must be written in the same order ReadUnzipBuf reads them.
		/// </summary>
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// Counts are cast to short, so each list must hold at most 32767 items for the count
			// to read back as written.
			_buf.putShort((short)this.winGroupIds.Count);
			for (int i = 0; i < this.winGroupIds.Count; i++)
			{
				_buf.putInt(this.winGroupIds[i]);
			}
			_buf.putShort((short)this.teamStastics.Count);
			for (int i = 0; i < this.teamStastics.Count; i++)
			{
				this.teamStastics[i].PutUnzipBuf(_buf);
			}
			_buf.putShort((short)this.campList.Count);
			for (int i = 0; i < this.campList.Count; i++)
			{
				this.campList[i].PutUnzipBuf(_buf);
			}
			_buf.putShort((short)this.surrenderGroupIds.Count);
			for (int i = 0; i < this.surrenderGroupIds.Count; i++)
			{
				_buf.putInt(this.surrenderGroupIds[i]);
			}
		}
		/// <summary>
		/// Allocates GetBufSize() + 2, the same total as GetFullPackBufSize, for example 160 for
		/// the documented example.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			_recBuf.put(this.getMainOrder());
			_recBuf.put(this.getSubOrder());
			this.PutUnzipBuf(_recBuf);
			return _recBuf.getBuf();
		}
		/// <summary>
		/// A null buffer is skipped silently. Otherwise the order bytes and then the four counted
		/// lists are appended to it.
		/// </summary>
		public void makeFullPackage( ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put(this.getMainOrder());
			_recBuf.put(this.getSubOrder());
			this.PutUnzipBuf(_recBuf);
		}
		public byte[] makePackage()
		{
			int bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			this.PutUnzipBuf(_recBuf);
			return _recBuf.getBuf();
		}
		/// <summary>
		/// Decodes the body only. The two order bytes from makeFullPackage are not skipped here.
		/// </summary>
		public void readPackage( byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			this.ReadUnzipBuf(buf);
		}
		public void readPackage( ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}
	}
}
