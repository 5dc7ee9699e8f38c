/*
 * Carries a player's uid, name and reject type. The body is an 8-byte long, the name in the string
 * encoding of ALProtocolBuf, then a 4-byte int. Only the name varies in size, so GetBufSize takes
 * its length from ALProtocolCommon.GetStringBufSize. makeFullPackage writes main order 8 and sub
 * order 43 first.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p008_CustomGameOpt {
	/// <summary>
	/// Server notice 8/43 that a player turned down the invitation; rejectType 1 means automatically.
	/// </summary>
	public class ZALSALIO_008_043_OnOtherRejectJoinTeam : _IALProtocolStructure {
		private long uid;
		private string playerName;
		private int rejectType;

		public ZALSALIO_008_043_OnOtherRejectJoinTeam() {
			uid = 0;
			playerName = string.Empty;
			rejectType = 0;
		}

		public byte getMainOrder() { return 8; }
		public byte getSubOrder() { return 43; }
		public long getUid() { return uid; }
		public void setUid(long _uid) { uid = _uid; }
		public string getPlayerName() { return playerName; }
		public void setPlayerName(string _playerName) { playerName = _playerName; }
		public int getRejectType() { return rejectType; }
		public void setRejectType(int _rejectType) { rejectType = _rejectType; }

		/// <summary>
		/// The total is 12 fixed bytes plus whatever GetStringBufSize reports for the name, which
		/// must match what putString writes or the allocated buffer will be the wrong size.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(playerName);
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(playerName);
			len += 4;
			return len;
		}

		/// <summary>
		/// Read order is uid, then playerName, then rejectType, mirroring PutUnzipBuf; the int can
		/// only be located after the string has been consumed.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			uid = _buf.getLong();
			playerName = _buf.getString();
			rejectType = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(uid);
			_buf.putString(playerName);
			_buf.putInt(rejectType);
		}

		public byte[] makeFullPackage() {
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// A null buffer returns silently; otherwise the order bytes and body are written at the
		/// buffer's current position.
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

		public void readPackage(byte[] _buf) {
			ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(tmpBuf);
		}

		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
