/*
 * Guild cooldown notice with one four-byte signed count of seconds. The body is that int alone,
 * and a full package puts main order 3 and sub order 58 in front, six bytes in all. The field
 * starts at 0 and each read overwrites it.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p003_NormalOp {
	/// <summary>
	/// Server notice 3/58 of the seconds left before the player may join a guild again.
	/// </summary>
	public class ZALSALIO_003_058_OnUpdateJoinGuildRemainSec : _IALProtocolStructure {
		private int nextJoinGuildRemainSec;

		public ZALSALIO_003_058_OnUpdateJoinGuildRemainSec() {
			nextJoinGuildRemainSec = 0;
		}

		public byte getMainOrder() { return 3; }
		public byte getSubOrder() { return 58; }
		public int getNextJoinGuildRemainSec() { return nextJoinGuildRemainSec; }
		public void setNextJoinGuildRemainSec(int _nextJoinGuildRemainSec) { nextJoinGuildRemainSec = _nextJoinGuildRemainSec; }

		public int GetBufSize() {
			int len = 0;
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			return len;
		}

		/// <summary>
		/// There is no range check: any int that arrives, a negative one included, is stored as
		/// sent.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			nextJoinGuildRemainSec = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(nextJoinGuildRemainSec);
		}

		/// <summary>
		/// Allocates GetBufSize plus 2, here 6, then writes the order bytes before the body so the
		/// command comes first.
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
