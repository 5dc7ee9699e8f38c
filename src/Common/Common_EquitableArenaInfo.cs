/*
 * Holds the player's state in one arena type and serializes it through ALProtocolBuf. Write and
 * read follow the same field order: a long, three ints, a flag byte, an int, a flag byte. No field
 * varies in size, so GetBufSize is always 26 and GetFullPackBufSize always 28. makePackage returns
 * just the body. makeFullPackage puts the two order bytes, both 0 here, in front of the body. Both
 * readPackage forms run ReadUnzipBuf: one from index 0 of a fresh array, the other from a buffer's
 * current cursor.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// The player's state in one equitable arena type, a fixed 26-byte body.
	/// </summary>
	public class Common_EquitableArenaInfo : _IALProtocolStructure {
		private long arenatype;
		private int victory;
		private int failed;
		private int freeTimes;
		private bool isChallenge;
		private int remainSec;
		private bool hasGotBalanceBox;

		public Common_EquitableArenaInfo() {
			arenatype = 0;
			victory = 0;
			failed = 0;
			freeTimes = 0;
			isChallenge = false;
			remainSec = 0;
			hasGotBalanceBox = false;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getArenatype() { return arenatype; }
		public void setArenatype(long _arenatype) { arenatype = _arenatype; }
		public int getVictory() { return victory; }
		public void setVictory(int _victory) { victory = _victory; }
		public int getFailed() { return failed; }
		public void setFailed(int _failed) { failed = _failed; }
		public int getFreeTimes() { return freeTimes; }
		public void setFreeTimes(int _freeTimes) { freeTimes = _freeTimes; }
		public bool getIsChallenge() { return isChallenge; }
		public void setIsChallenge(bool _isChallenge) { isChallenge = _isChallenge; }
		public int getRemainSec() { return remainSec; }
		public void setRemainSec(int _remainSec) { remainSec = _remainSec; }
		public bool getHasGotBalanceBox() { return hasGotBalanceBox; }
		public void setHasGotBalanceBox(bool _hasGotBalanceBox) { hasGotBalanceBox = _hasGotBalanceBox; }

		/// <summary>
		/// arenatype 8 + victory, failed, freeTimes 3×4 + isChallenge 1 + remainSec 4 +
		/// hasGotBalanceBox 1 = 26 bytes.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			len += 1;
			len += 4;
			len += 1;
			return len;
		}

		/// <summary>
		/// Adds the 2 order bytes, giving 28.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			len += 1;
			len += 4;
			len += 1;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			arenatype = _buf.getLong();
			victory = _buf.getInt();
			failed = _buf.getInt();
			freeTimes = _buf.getInt();
			// A nonzero byte is true; the write side sends only 1 or 0, and hasGotBalanceBox reads
			// the same way.
			isChallenge = _buf.get() != 0;
			// remainSec sits between the two flag bytes, so moving either flag changes where every
			// later field is found.
			remainSec = _buf.getInt();
			hasGotBalanceBox = _buf.get() != 0;
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(arenatype);
			_buf.putInt(victory);
			_buf.putInt(failed);
			_buf.putInt(freeTimes);
			_buf.put(isChallenge ? (byte)1 : (byte)0);
			_buf.putInt(remainSec);
			_buf.put(hasGotBalanceBox ? (byte)1 : (byte)0);
		}

		public byte[] makeFullPackage() {
			// GetBufSize plus the two order bytes, the same 28 as GetFullPackBufSize, so the array
			// is filled exactly.
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Writes the two order bytes and the body at the caller's cursor, which must have 28 bytes
		/// free; a null buffer is ignored.
		/// </summary>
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
		/// Reads the first 26 bytes of the array; a shorter array throws an
		/// IndexOutOfRangeException, and extra bytes are ignored.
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
