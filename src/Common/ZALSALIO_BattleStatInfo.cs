/*
 * Holds win, loss and draw counts for one statistic type and serializes them as four ints. The
 * write and read methods share one field order, and the package methods build buffers sized from
 * GetBufSize.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// Wins, losses and draws of one battle statistic type.
	/// </summary>
	public class ZALSALIO_BattleStatInfo : _IALProtocolStructure {
		private int statType;
		private int win;
		private int lose;
		private int draw;

		public ZALSALIO_BattleStatInfo() {
			statType = 0;
			win = 0;
			lose = 0;
			draw = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public int getStatType() { return statType; }
		public void setStatType(int _statType) { statType = _statType; }
		public int getWin() { return win; }
		public void setWin(int _win) { win = _win; }
		public int getLose() { return lose; }
		public void setLose(int _lose) { lose = _lose; }
		public int getDraw() { return draw; }
		public void setDraw(int _draw) { draw = _draw; }

		/// <summary>
		/// Four ints make the body 4 × 4 = 16 bytes, whatever the values are.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// The full package is the 16-byte body plus two order bytes, 18 in all.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// The order here must match PutUnzipBuf exactly: statType, win, lose, draw. Swapping two
		/// lines would silently exchange counts, because every field has the same width.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			statType = _buf.getInt();
			win = _buf.getInt();
			lose = _buf.getInt();
			draw = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(statType);
			_buf.putInt(win);
			_buf.putInt(lose);
			_buf.putInt(draw);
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

		/// <summary>
		/// The array is wrapped in a protocol buffer and decoded from that buffer's starting
		/// position.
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
