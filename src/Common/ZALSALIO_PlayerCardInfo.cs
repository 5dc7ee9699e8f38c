/*
 * Stores a player's data for one card, all in fixed-width fields, and copies it to and from an
 * ALProtocolBuf in one fixed order. With no string or nested part, the body is always 29 bytes,
 * and GetBufSize returns that constant without looking at the field values.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// The player's state of one card.
	/// </summary>
	public class ZALSALIO_PlayerCardInfo : _IALProtocolStructure {
		private long cardId;
		private int level;
		private int chipNum;
		private int canUseNum;
		private int dailyBroughtNum;
		private bool isUnLocked;
		private int upRemainSec;

		public ZALSALIO_PlayerCardInfo() {
			cardId = 0;
			level = 0;
			chipNum = 0;
			canUseNum = 0;
			dailyBroughtNum = 0;
			isUnLocked = false;
			upRemainSec = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getCardId() { return cardId; }
		public void setCardId(long _cardId) { cardId = _cardId; }
		public int getLevel() { return level; }
		public void setLevel(int _level) { level = _level; }
		public int getChipNum() { return chipNum; }
		public void setChipNum(int _chipNum) { chipNum = _chipNum; }
		public int getCanUseNum() { return canUseNum; }
		public void setCanUseNum(int _canUseNum) { canUseNum = _canUseNum; }
		public int getDailyBroughtNum() { return dailyBroughtNum; }
		public void setDailyBroughtNum(int _dailyBroughtNum) { dailyBroughtNum = _dailyBroughtNum; }
		public bool getIsUnLocked() { return isUnLocked; }
		public void setIsUnLocked(bool _isUnLocked) { isUnLocked = _isUnLocked; }
		public int getUpRemainSec() { return upRemainSec; }
		public void setUpRemainSec(int _upRemainSec) { upRemainSec = _upRemainSec; }

		/// <summary>
		/// Counts 8 for cardId, 4 each for the four ints level, chipNum, canUseNum and
		/// dailyBroughtNum, 1 for isUnLocked and 4 for upRemainSec. That gives 8 + 16 + 1 + 4 = 29.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 1;
			len += 4;
			return len;
		}

		/// <summary>
		/// 29 plus the two leading bytes, which is 31.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 1;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			cardId = _buf.getLong();
			level = _buf.getInt();
			chipNum = _buf.getInt();
			canUseNum = _buf.getInt();
			dailyBroughtNum = _buf.getInt();
			// Any non-zero byte reads as unlocked, although PutUnzipBuf only ever writes 1 or 0.
			isUnLocked = _buf.get() != 0;
			upRemainSec = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(cardId);
			_buf.putInt(level);
			_buf.putInt(chipNum);
			_buf.putInt(canUseNum);
			_buf.putInt(dailyBroughtNum);
			_buf.put(isUnLocked ? (byte)1 : (byte)0);
			_buf.putInt(upRemainSec);
		}

		/// <summary>
		/// The buffer is 31 bytes: two zero bytes from getMainOrder and getSubOrder, then the
		/// 29-byte body.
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
		/// Returns the bare 29-byte body for readPackage to read back.
		/// </summary>
		public byte[] makePackage() {
			int len = GetBufSize();
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Wraps the array in a new ALProtocolBuf. The array must start at cardId, not at the two
		/// header bytes.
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
