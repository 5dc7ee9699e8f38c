/*
 * A request to join the guild, serialized through ALProtocolBuf. PutUnzipBuf and ReadUnzipBuf
 * follow the same order: two longs, an int, the player name string, two longs, an int and a long.
 * Because the name is length-prefixed UTF-8, GetBufSize changes with it. The size must therefore
 * be computed from the same name that is later written. makePackage writes the body alone.
 * makeFullPackage writes the two order bytes, both 0 here, before the body. readPackage reads
 * either from index 0 of an array or from a buffer's current cursor.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One request to join the guild.
	/// </summary>
	public class Common_GuildApplyInfo : _IALProtocolStructure {
		private long sId;
		private long uid;
		private int playerLevel;
		private string playerName;
		private long playerIcon;
		private long grades;
		private int starhoner;
		private long legendscore;

		public Common_GuildApplyInfo() {
			sId = 0;
			uid = 0;
			playerLevel = 0;
			playerName = string.Empty;
			playerIcon = 0;
			grades = 0;
			starhoner = 0;
			legendscore = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getSId() { return sId; }
		public void setSId(long _sId) { sId = _sId; }
		public long getUid() { return uid; }
		public void setUid(long _uid) { uid = _uid; }
		public int getPlayerLevel() { return playerLevel; }
		public void setPlayerLevel(int _playerLevel) { playerLevel = _playerLevel; }
		public string getPlayerName() { return playerName; }
		public void setPlayerName(string _playerName) { playerName = _playerName; }
		public long getPlayerIcon() { return playerIcon; }
		public void setPlayerIcon(long _playerIcon) { playerIcon = _playerIcon; }
		public long getGrades() { return grades; }
		public void setGrades(long _grades) { grades = _grades; }
		public int getStarhoner() { return starhoner; }
		public void setStarhoner(int _starhoner) { starhoner = _starhoner; }
		public long getLegendscore() { return legendscore; }
		public void setLegendscore(long _legendscore) { legendscore = _legendscore; }

		/// <summary>
		/// Fixed parts are 8 + 8 + 4 + 8 + 8 + 4 + 8 = 48 bytes, plus the name's share.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 8;
			len += 4;
			// putString writes a 2-byte prefix and the UTF-8 bytes, so "Max" takes 5 and the body
			// 53 when this term returns the same.
			len += ALProtocolCommon.GetStringBufSize(playerName);
			len += 8;
			len += 8;
			len += 4;
			len += 8;
			return len;
		}

		/// <summary>
		/// Adds 2 for the order bytes, so 55 for the name "Max".
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 8;
			len += 4;
			len += ALProtocolCommon.GetStringBufSize(playerName);
			len += 8;
			len += 8;
			len += 4;
			len += 8;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			sId = _buf.getLong();
			uid = _buf.getLong();
			playerLevel = _buf.getInt();
			// The name's prefix sets where playerIcon and the later fields start, so field order
			// must match the writer exactly.
			playerName = _buf.getString();
			playerIcon = _buf.getLong();
			grades = _buf.getLong();
			// starhoner is the one int among the trailing longs; swapping it with a neighbour
			// shifts every later byte.
			starhoner = _buf.getInt();
			legendscore = _buf.getLong();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(sId);
			_buf.putLong(uid);
			_buf.putInt(playerLevel);
			// A null name goes out as an empty string and reads back as "".
			_buf.putString(playerName);
			_buf.putLong(playerIcon);
			_buf.putLong(grades);
			_buf.putInt(starhoner);
			_buf.putLong(legendscore);
		}

		public byte[] makeFullPackage() {
			// Sized from the current playerName, so the name must stay the same until PutUnzipBuf
			// has run.
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Writes at the caller's cursor, which must have GetFullPackBufSize bytes free; a null
		/// buffer is ignored.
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

		/// <summary>
		/// Advances the given buffer past this request, so a list of requests can be read in
		/// sequence.
		/// </summary>
		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
