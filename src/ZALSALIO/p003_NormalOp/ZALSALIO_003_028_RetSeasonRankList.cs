/*
 * Season rank list reply whose body is a two-byte entry count, then for each entry a four-byte
 * size followed by that entry's own bytes. Full packages put order bytes 3 and 28 in front. Each
 * size comes from the entry's own GetBufSize, so the reader can step over entry bytes it does not
 * parse.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p003_NormalOp {
	/// <summary>
	/// Server answer 3/28 with the player's rank in each season.
	/// </summary>
	public class ZALSALIO_003_028_RetSeasonRankList : _IALProtocolStructure {
		private List<ZALSALIO_SeasonRankInfo> rankList;

		public ZALSALIO_003_028_RetSeasonRankList() {
			rankList = new List<ZALSALIO_SeasonRankInfo>();
		}

		public byte getMainOrder() { return 3; }
		public byte getSubOrder() { return 28; }
		public List<ZALSALIO_SeasonRankInfo> getRankList() { return rankList; }
		public void setRankList(List<ZALSALIO_SeasonRankInfo> _rankList) { rankList = _rankList; }
		public void addRankList(ZALSALIO_SeasonRankInfo _rankList) { rankList.Add(_rankList); }

		public int GetBufSize() {
			int len = 0;
			len += 2;
			// Each entry costs its size prefix plus its body: for two entries of 10 bytes the body
			// is 2 + 2 * (4 + 10) = 30, and the full package is 32.
			for(int i = 0; i < rankList.Count; ++i) {
				len += 4;
				len += rankList[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 2;
			for(int i = 0; i < rankList.Count; ++i) {
				len += 4;
				len += rankList[i].GetBufSize();
			}
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			short rankListArrLen = _buf.getShort();
			// Entries are appended to the current list without clearing it, so reading twice into
			// one object gives duplicates; a count of zero or less reads no entries.
			for(int i = 0; i < rankListArrLen; ++i) {
				ZALSALIO_SeasonRankInfo tmp_rankList = new ZALSALIO_SeasonRankInfo();
				int tmp_rankList_size = _buf.getInt();
				int where_rankList = _buf.getCurPos();
				tmp_rankList.ReadUnzipBuf(_buf);
				// Jumping to the recorded start plus the declared size keeps the cursor aligned
				// even when an entry reads fewer bytes than were sent.
				_buf.setPosition(where_rankList + tmp_rankList_size);
				rankList.Add(tmp_rankList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			// The count goes out as a short, so the list must hold at most 32767 entries.
			_buf.putShort((short)rankList.Count);
			for(int i = 0; i < rankList.Count; ++i) {
				_buf.putInt(rankList[i].GetBufSize());
				rankList[i].PutUnzipBuf(_buf);
			}
		}

		public byte[] makeFullPackage() {
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
				return;
			}
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage() {
			int len = GetBufSize();
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		public void readPackage(byte[] _buf) {
			ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(tmpBuf);
		}

		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
