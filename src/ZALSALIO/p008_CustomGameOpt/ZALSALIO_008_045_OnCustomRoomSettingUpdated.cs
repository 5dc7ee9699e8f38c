/*
 * Carries a custom room's dungeon id, minimum grade, password and a flag for whether the room can
 * be observed. The body is an 8-byte long, a 4-byte int, the password string, then one byte for
 * the flag. GetBufSize sums these so makeFullPackage can allocate the body plus two bytes for main
 * order 8 and sub order 45.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p008_CustomGameOpt {
	/// <summary>
	/// Server notice 8/45 of the room's changed settings.
	/// </summary>
	public class ZALSALIO_008_045_OnCustomRoomSettingUpdated : _IALProtocolStructure {
		private long dungeonId;
		private int minGrade;
		private string password;
		private bool isCanOb;

		public ZALSALIO_008_045_OnCustomRoomSettingUpdated() {
			dungeonId = 0;
			minGrade = 0;
			password = string.Empty;
			isCanOb = false;
		}

		public byte getMainOrder() { return 8; }
		public byte getSubOrder() { return 45; }
		public long getDungeonId() { return dungeonId; }
		public void setDungeonId(long _dungeonId) { dungeonId = _dungeonId; }
		public int getMinGrade() { return minGrade; }
		public void setMinGrade(int _minGrade) { minGrade = _minGrade; }
		public string getPassword() { return password; }
		public void setPassword(string _password) { password = _password; }
		public bool getIsCanOb() { return isCanOb; }
		public void setIsCanOb(bool _isCanOb) { isCanOb = _isCanOb; }

		/// <summary>
		/// 8 + 4 + 1 = 13 fixed bytes, plus the password size that GetStringBufSize reports.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			len += ALProtocolCommon.GetStringBufSize(password);
			len += 1;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += ALProtocolCommon.GetStringBufSize(password);
			len += 1;
			return len;
		}

		/// <summary>
		/// Fields are read in the same order PutUnzipBuf writes them; the flag byte can only be
		/// found after the string has been consumed.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			dungeonId = _buf.getLong();
			minGrade = _buf.getInt();
			password = _buf.getString();
			// Any nonzero byte reads as true, not just the 1 that PutUnzipBuf writes.
			isCanOb = _buf.get() != 0;
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(dungeonId);
			_buf.putInt(minGrade);
			_buf.putString(password);
			// The bool becomes one byte: 1 for true, 0 for false.
			_buf.put(isCanOb ? (byte)1 : (byte)0);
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
