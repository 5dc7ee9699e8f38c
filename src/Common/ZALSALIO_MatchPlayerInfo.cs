/*
 * Holds one player's id, name, icon, ready flag and lineup, and moves them to and from an
 * ALProtocolBuf. PutUnzipBuf and ReadUnzipBuf walk the fields in one fixed order. GetBufSize must
 * count exactly the bytes PutUnzipBuf writes, because makePackage and makeFullPackage allocate
 * that many bytes before writing. The lineup travels behind a 4-byte length, so the reader can
 * find the next field however much Common_Lineup consumes.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One player on the match confirm screen.
	/// </summary>
	public class ZALSALIO_MatchPlayerInfo : _IALProtocolStructure {
		private long uid;
		private string playerName;
		private long playerIcon;
		private bool isReady;
		private Common_Lineup lineup;

		public ZALSALIO_MatchPlayerInfo() {
			uid = 0;
			playerName = string.Empty;
			playerIcon = 0;
			isReady = false;
			lineup = new Common_Lineup();
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getUid() { return uid; }
		public void setUid(long _uid) { uid = _uid; }
		public string getPlayerName() { return playerName; }
		public void setPlayerName(string _playerName) { playerName = _playerName; }
		public long getPlayerIcon() { return playerIcon; }
		public void setPlayerIcon(long _playerIcon) { playerIcon = _playerIcon; }
		public bool getIsReady() { return isReady; }
		public void setIsReady(bool _isReady) { isReady = _isReady; }
		public Common_Lineup getLineup() { return lineup; }
		public void setLineup(Common_Lineup _lineup) { lineup = _lineup; }

		/// <summary>
		/// Adds 8 for uid, the name size from ALProtocolCommon, 8 for the icon, 1 for the ready
		/// flag, 4 for the lineup length and then the lineup body. For a name size S and a lineup
		/// size L the total is 21 + S + L.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(playerName);
			len += 8;
			len += 1;
			len += 4;
			len += lineup.GetBufSize();
			return len;
		}

		/// <summary>
		/// This is the GetBufSize sum plus the two bytes that makeFullPackage puts in front, so 23
		/// + S + L.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(playerName);
			len += 8;
			len += 1;
			len += 4;
			len += lineup.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			uid = _buf.getLong();
			playerName = _buf.getString();
			playerIcon = _buf.getLong();
			isReady = _buf.get() != 0;
			int lineup_size = _buf.getInt();
			int where_lineup = _buf.getCurPos();
			lineup = new Common_Lineup();
			lineup.ReadUnzipBuf(_buf);
			// Jumps to the start of the lineup plus the length read above. Any bytes Common_Lineup
			// left unread are skipped, so the next read lines up with what PutUnzipBuf wrote.
			_buf.setPosition(where_lineup + lineup_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(uid);
			_buf.putString(playerName);
			_buf.putLong(playerIcon);
			_buf.put(isReady ? (byte)1 : (byte)0);
			_buf.putInt(lineup.GetBufSize());
			lineup.PutUnzipBuf(_buf);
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
		/// Expects a body as made by makePackage; an array from makeFullPackage would have its two
		/// leading bytes read as part of uid.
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
