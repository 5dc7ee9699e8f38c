/*
 * Holds one casual mode's id with its win, loss, draw and streak counts, and serializes them as a
 * long followed by five ints. Reading and writing use the same field order, and the package
 * methods build buffers from GetBufSize and PutUnzipBuf.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// Wins, losses, draws and streaks of one casual mode.
	/// </summary>
	public class ZALSALIO_CasualStatInfo : _IALProtocolStructure {
		private long casualId;
		private int win;
		private int lose;
		private int draw;
		private int serialWin;
		private int serialLose;

		public ZALSALIO_CasualStatInfo() {
			casualId = 0;
			win = 0;
			lose = 0;
			draw = 0;
			serialWin = 0;
			serialLose = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getCasualId() { return casualId; }
		public void setCasualId(long _casualId) { casualId = _casualId; }
		public int getWin() { return win; }
		public void setWin(int _win) { win = _win; }
		public int getLose() { return lose; }
		public void setLose(int _lose) { lose = _lose; }
		public int getDraw() { return draw; }
		public void setDraw(int _draw) { draw = _draw; }
		public int getSerialWin() { return serialWin; }
		public void setSerialWin(int _serialWin) { serialWin = _serialWin; }
		public int getSerialLose() { return serialLose; }
		public void setSerialLose(int _serialLose) { serialLose = _serialLose; }

		/// <summary>
		/// The body is fixed: 8 for casualId plus 5 × 4 for the counters, 28 bytes.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// Adding the two order bytes gives 30 bytes.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// casualId is the only long, so it must be read first. The ints then follow in write
		/// order, with streaks after draw.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			casualId = _buf.getLong();
			win = _buf.getInt();
			lose = _buf.getInt();
			draw = _buf.getInt();
			serialWin = _buf.getInt();
			serialLose = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(casualId);
			_buf.putInt(win);
			_buf.putInt(lose);
			_buf.putInt(draw);
			_buf.putInt(serialWin);
			_buf.putInt(serialLose);
		}

		/// <summary>
		/// The header bytes from getMainOrder and getSubOrder come first, then the 28-byte body.
		/// </summary>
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

		/// <summary>
		/// makePackage writes only the body, sized exactly by GetBufSize. Its output therefore
		/// matches what readPackage expects.
		/// </summary>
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
