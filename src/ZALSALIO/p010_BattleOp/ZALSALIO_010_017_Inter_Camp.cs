/*
 * Holds one camp's result inside the end-of-battle message: a camp id, a score and a counted list
 * of group results. PutUnzipBuf writes the two ints, then a short group count, then each group's
 * own fixed 44-byte body. ReadUnzipBuf reverses this by creating one group per count. GetBufSize
 * assumes every group is 44 bytes rather than asking each one.
 */
using System;
using System.Collections.Generic;

namespace ZALSALIO.p010_BattleOp
{
	public class ZALSALIO_010_017_Inter_Camp : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// Written first, as a 4-byte int.
		/// </summary>
		private int campID;
		private int score;	//阵容分数
		/// <summary>
		/// getGroups returns this same list, so edits made through it change what is written.
		/// </summary>
		private List<ZALSALIO_010_017_Inter_Group> groups;	//队伍分数
		public ZALSALIO_010_017_Inter_Camp()
		{
			this.campID = 0;
			this.score = 0;	//阵容分数
			this.groups = new List<ZALSALIO_010_017_Inter_Group>();	//队伍分数
		}
		/// <summary>
		/// Both order bytes are 0. Inside the end-of-battle message this type is written through
		/// PutUnzipBuf, which does not use them.
		/// </summary>
		public byte getMainOrder()
		{
			return 0;
		}
		public byte getSubOrder()
		{
			return 0;
		}
		public int getCampID()
		{
			return this.campID;
		}
		public void setCampID(int _campID)
		{
			this.campID = _campID;
		}
		public int getScore()
		{
			return this.score;
		}
		public void setScore(int _score)
		{
			this.score = _score;
		}
		public List<ZALSALIO_010_017_Inter_Group> getGroups()
		{
			return this.groups;
		}
		public void addGroups( ZALSALIO_010_017_Inter_Group _groups)
		{
			this.groups.Add(_groups);
		}
		/// <summary>
		/// 8 bytes for campID and score, then a 2-byte count and 44 bytes per group. This relies on
		/// Inter_Group staying fixed at 44. Example: 3 groups give 8 + 2 + 132 = 142.
		/// </summary>
		public int GetBufSize()
		{
			int bufSize = 8;
			bufSize += 2 + this.groups.Count * 44;
			return bufSize;
		}
		/// <summary>
		/// Adds the 2 order bytes to the GetBufSize total: 10 + 2 + 44 per group, so 144 for three
		/// groups.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int bufSize = 10;
			bufSize += 2 + this.groups.Count * 44;
			return bufSize;
		}
		/// <summary>
		/// Groups are appended to the existing list, and a negative short count reads no groups.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.campID = _buf.getInt();
			this.score = _buf.getInt();
			short groupsCount = _buf.getShort();
			for (int i = 0; i < groupsCount; i++)
			{
				ZALSALIO_010_017_Inter_Group tempGroups = new ZALSALIO_010_017_Inter_Group();
				tempGroups.ReadUnzipBuf(_buf);
				this.groups.Add(tempGroups);
			}
		}
		/// <summary>
		/// The write order matches the reads. The group count is cast to short, so at most 32767
		/// groups read back as the same count.
		/// </summary>
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.campID);
			_buf.putInt(this.score);
			_buf.putShort((short)this.groups.Count);
			for (int i = 0; i < this.groups.Count; i++)
			{
				this.groups[i].PutUnzipBuf(_buf);
			}
		}
		public byte[] makeFullPackage()
		{
			int bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			_recBuf.put(this.getMainOrder());
			_recBuf.put(this.getSubOrder());
			this.PutUnzipBuf(_recBuf);
			return _recBuf.getBuf();
		}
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
