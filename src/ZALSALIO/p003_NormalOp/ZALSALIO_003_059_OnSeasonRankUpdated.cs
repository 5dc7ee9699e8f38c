/*
 * Season rank change notice holding one rank record. The body is a four-byte size followed by the
 * record's own bytes, behind main order 3 and sub order 59 in a full package. The size lets the
 * reader skip any record bytes it does not parse.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p003_NormalOp {
	/// <summary>
	/// Server notice 3/59 of the player's changed season rank.
	/// </summary>
	public class ZALSALIO_003_059_OnSeasonRankUpdated : _IALProtocolStructure {
		private ZALSALIO_SeasonRankInfo rank;

		public ZALSALIO_003_059_OnSeasonRankUpdated() {
			rank = new ZALSALIO_SeasonRankInfo();
		}

		public byte getMainOrder() { return 3; }
		public byte getSubOrder() { return 59; }
		public ZALSALIO_SeasonRankInfo getRank() { return rank; }
		public void setRank(ZALSALIO_SeasonRankInfo _rank) { rank = _rank; }

		/// <summary>
		/// Sizing and writing call into the record, so rank must not be null; with a 10-byte record
		/// the body is 14 bytes and the full package 16.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += rank.GetBufSize();
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += rank.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			int rank_size = _buf.getInt();
			int where_rank = _buf.getCurPos();
			// Reading replaces the record with a new one instead of filling the old one, so a
			// reference taken earlier from getRank keeps the old values.
			rank = new ZALSALIO_SeasonRankInfo();
			rank.ReadUnzipBuf(_buf);
			_buf.setPosition(where_rank + rank_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(rank.GetBufSize());
			rank.PutUnzipBuf(_buf);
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
