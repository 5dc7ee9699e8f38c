/*
 * Carries the result of picking up season balance rewards: an error code, two reward IDs and two
 * lists of items, using order bytes 3 and 9. The body holds three ints, then for each list a short
 * count followed by its entries, each prefixed by its own int byte length. PutUnzipBuf writes the
 * rank rewards before the grade rewards, and ReadUnzipBuf reads them in the same order, so
 * swapping the order in only one of them would misread both lists.
 */
using System;
namespace ZALSALIO.p003_NormalOp
{
	public class ZALSALIO_003_009_RetPickUpSeasonBalanceReward: ALBasicProtocolPack._IALProtocolStructure
	{
		private int errCode;
		private int rankRewardId;
		private int gradesRewardId;
		/// <summary>
		/// getRankRewards returns this list by reference, so callers can change it directly.
		/// addRankRewards appends without checking for duplicates.
		/// </summary>
		private System.Collections.Generic.List<Common.ZALSALIO_UniformItem> rankRewards;
		private System.Collections.Generic.List<Common.ZALSALIO_UniformItem> gradesRewards;
		public ZALSALIO_003_009_RetPickUpSeasonBalanceReward()
		{
			this.errCode = 0;
			this.rankRewardId = 0;
			this.gradesRewardId = 0;
			this.rankRewards = new System.Collections.Generic.List<Common.ZALSALIO_UniformItem>();
			this.gradesRewards = new System.Collections.Generic.List<Common.ZALSALIO_UniformItem>();
		}
		public byte getMainOrder()
		{
			return 3;
		}
		public byte getSubOrder()
		{
			return 9;
		}
		public int getErrCode()
		{
			return this.errCode;
		}
		public void setErrCode(int _errCode)
		{
			this.errCode = _errCode;
		}
		public int getRankRewardId()
		{
			return this.rankRewardId;
		}
		public void setRankRewardId(int _rankRewardId)
		{
			this.rankRewardId = _rankRewardId;
		}
		public int getGradesRewardId()
		{
			return this.gradesRewardId;
		}
		public void setGradesRewardId(int _gradesRewardId)
		{
			this.gradesRewardId = _gradesRewardId;
		}
		public System.Collections.Generic.List<Common.ZALSALIO_UniformItem> getRankRewards()
		{
			return this.rankRewards;
		}
		public void addRankRewards(Common.ZALSALIO_UniformItem _rankRewards)
		{
			this.rankRewards.Add(_rankRewards);
		}
		public System.Collections.Generic.List<Common.ZALSALIO_UniformItem> getGradesRewards()
		{
			return this.gradesRewards;
		}
		public void addGradesRewards(Common.ZALSALIO_UniformItem _gradesRewards)
		{
			this.gradesRewards.Add(_gradesRewards);
		}
		public int GetBufSize()
		{
			// The 12 covers errCode, rankRewardId and gradesRewardId at four bytes each, and each
			// added 2 is a list's short count.
			int size = 12;
			size += 2 + this.rankRewards.Count * 20;
			return size + (2 + this.gradesRewards.Count * 20);
		}
		public int GetFullPackBufSize()
		{
			// This is two more than GetBufSize's base, to count the main and sub order bytes.
			int size = 14;
			size += 2 + this.rankRewards.Count * 20;
			return size + (2 + this.gradesRewards.Count * 20);
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.errCode = _buf.getInt();
			this.rankRewardId = _buf.getInt();
			this.gradesRewardId = _buf.getInt();
			// A count of zero or below runs the loop no times. Entries are appended to whatever
			// the list already holds, so reading into a reused instance keeps the old entries.
			short rankRewardsCount = _buf.getShort();
			for (int i = 0; i < rankRewardsCount; i++)
			{
				Common.ZALSALIO_UniformItem item = new Common.ZALSALIO_UniformItem();
				int length = _buf.getInt();
				int curPos = _buf.getCurPos();
				item.ReadUnzipBuf(_buf);
				// Seeking to the position after the prefix plus the stated length makes the next
				// entry start where the writer put it. For example, if the prefix reads 16 and the
				// position after it is 30, the next prefix is read at 46.
				_buf.setPosition(curPos + length);
				this.rankRewards.Add(item);
			}
			short gradesRewardsCount = _buf.getShort();
			for (int j = 0; j < gradesRewardsCount; j++)
			{
				Common.ZALSALIO_UniformItem item = new Common.ZALSALIO_UniformItem();
				int length = _buf.getInt();
				int curPos = _buf.getCurPos();
				item.ReadUnzipBuf(_buf);
				_buf.setPosition(curPos + length);
				this.gradesRewards.Add(item);
			}
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.errCode);
			_buf.putInt(this.rankRewardId);
			_buf.putInt(this.gradesRewardId);
			// The count is sent as a 16-bit short, so each list must stay within 32767 entries for
			// the reader to see the same count.
			_buf.putShort((short)this.rankRewards.Count);
			for (int i = 0; i < this.rankRewards.Count; i++)
			{
				_buf.putInt(this.rankRewards[i].GetBufSize());
				this.rankRewards[i].PutUnzipBuf(_buf);
			}
			_buf.putShort((short)this.gradesRewards.Count);
			for (int j = 0; j < this.gradesRewards.Count; j++)
			{
				_buf.putInt(this.gradesRewards[j].GetBufSize());
				this.gradesRewards[j].PutUnzipBuf(_buf);
			}
		}
		public byte[] makeFullPackage()
		{
			int bufSize = this.GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			protocolBuf.put(3);
			protocolBuf.put(9);
			this.PutUnzipBuf(protocolBuf);
			return protocolBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put(3);
			_recBuf.put(9);
			this.PutUnzipBuf(_recBuf);
		}
		public byte[] makePackage()
		{
			int bufSize = this.GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			this.PutUnzipBuf(protocolBuf);
			return protocolBuf.getBuf();
		}
		public void readPackage(byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			this.ReadUnzipBuf(protocolBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}
	}
}
