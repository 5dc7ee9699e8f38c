/*
 * Holds one summon slot's four values and writes or reads them as a fixed 20-byte body: pos as 4
 * bytes, summonId as 8, and leftSec and pauseLeftSec as 4 each, always in that order. makePackage
 * gives the body alone, while makeFullPackage puts the main and sub order bytes in front, both 0
 * here, for 22 bytes. ReadUnzipBuf and readPackage read only the body, so they pair with
 * makePackage output or with a buffer already past the two order bytes.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One summon stone slot: position, stone and the seconds left.
	/// </summary>
	public class ZALSALIO_SummonInfo : _IALProtocolStructure {
		private int pos;
		private long summonId;
		private int leftSec;
		private int pauseLeftSec;

		public ZALSALIO_SummonInfo() {
			pos = 0;
			summonId = 0;
			leftSec = 0;
			pauseLeftSec = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public int getPos() { return pos; }
		public void setPos(int _pos) { pos = _pos; }
		public long getSummonId() { return summonId; }
		public void setSummonId(long _summonId) { summonId = _summonId; }
		public int getLeftSec() { return leftSec; }
		public void setLeftSec(int _leftSec) { leftSec = _leftSec; }
		public int getPauseLeftSec() { return pauseLeftSec; }
		public void setPauseLeftSec(int _pauseLeftSec) { pauseLeftSec = _pauseLeftSec; }

		/// <summary>
		/// Body length without the order bytes is 4 + 8 + 4 + 4 = 20, and it must stay in step with
		/// the fields PutUnzipBuf writes, because the package methods allocate exactly this much.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 8;
			len += 4;
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 8;
			len += 4;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			pos = _buf.getInt();
			summonId = _buf.getLong();
			leftSec = _buf.getInt();
			pauseLeftSec = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(pos);
			_buf.putLong(summonId);
			_buf.putInt(leftSec);
			_buf.putInt(pauseLeftSec);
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
			// A null buffer is ignored and nothing is written.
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
