/*
 * Holds a player's season id, rank, grade, star count and legend score as five ints, and
 * serializes them through an ALProtocolBuf. Every field is 4 bytes, so the body is always 20 bytes
 * and the full package is always 22.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// The player's rank in one season.
	/// </summary>
	public class ZALSALIO_SeasonRankInfo : _IALProtocolStructure {
		private int seaonId;
		private int rank;
		private int grade;
		private int star;
		private int legendScore;

		public ZALSALIO_SeasonRankInfo() {
			seaonId = 0;
			rank = 0;
			grade = 0;
			star = 0;
			legendScore = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public int getSeaonId() { return seaonId; }
		public void setSeaonId(int _seaonId) { seaonId = _seaonId; }
		public int getRank() { return rank; }
		public void setRank(int _rank) { rank = _rank; }
		public int getGrade() { return grade; }
		public void setGrade(int _grade) { grade = _grade; }
		public int getStar() { return star; }
		public void setStar(int _star) { star = _star; }
		public int getLegendScore() { return legendScore; }
		public void setLegendScore(int _legendScore) { legendScore = _legendScore; }

		/// <summary>
		/// Five ints at 4 bytes each give 5 × 4 = 20.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// Reads in PutUnzipBuf's order. Since all five fields share one width, a mismatch would
		/// not fail; it would put each value in the wrong field.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			seaonId = _buf.getInt();
			rank = _buf.getInt();
			grade = _buf.getInt();
			star = _buf.getInt();
			legendScore = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(seaonId);
			_buf.putInt(rank);
			_buf.putInt(grade);
			_buf.putInt(star);
			_buf.putInt(legendScore);
		}

		/// <summary>
		/// Allocates 20 + 2 = 22 bytes: two zero order bytes, then the body.
		/// </summary>
		public byte[] makeFullPackage() {
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Returns early without writing when the buffer is null.
		/// </summary>
		public void makeFullPackage(ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
				return;
			}
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		/// <summary>
		/// Produces the 20-byte body alone, for readPackage.
		/// </summary>
		public byte[] makePackage() {
			int len = GetBufSize();
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// The array must start at seaonId, as the output of makePackage does.
		/// </summary>
		public void readPackage(byte[] _buf) {
			ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(tmpBuf);
		}

		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
