/*
 * Describes a custom room occupant, human or AI, along with rank values and a nested lineup.
 * Serialization writes the scalars in declaration order, then a four-byte length followed by the
 * lineup body. ReadUnzipBuf reads the scalars back, records where the lineup starts, lets
 * Common_Lineup decode itself, and then jumps to that start plus the stored length. The byte count
 * from GetBufSize therefore depends on Common_Lineup.GetBufSize agreeing with what
 * Common_Lineup.PutUnzipBuf writes.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One player, or robot, in a custom room slot.
	/// </summary>
	public class ZALSALIO_CustomRoomPlayer : _IALProtocolStructure {
		private long uid;
		private string name;
		private long icon;
		private bool isReady;
		private bool isHost;
		private bool isOnline;
		private bool isAI;
		private int aiLevel;
		private long aiRace;
		private bool isRandomRace;
		private long grades;
		private int starhoner;
		private long legendscore;
		/// <summary>
		/// This starts as an empty lineup and is replaced on every read. GetBufSize and PutUnzipBuf
		/// dereference it, so it must not be set to null.
		/// </summary>
		private Common_Lineup lineup;

		public ZALSALIO_CustomRoomPlayer() {
			uid = 0;
			name = string.Empty;
			icon = 0;
			isReady = false;
			isHost = false;
			isOnline = false;
			isAI = false;
			aiLevel = 0;
			aiRace = 0;
			isRandomRace = false;
			grades = 0;
			starhoner = 0;
			legendscore = 0;
			lineup = new Common_Lineup();
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getUid() { return uid; }
		public void setUid(long _uid) { uid = _uid; }
		public string getName() { return name; }
		public void setName(string _name) { name = _name; }
		public long getIcon() { return icon; }
		public void setIcon(long _icon) { icon = _icon; }
		public bool getIsReady() { return isReady; }
		public void setIsReady(bool _isReady) { isReady = _isReady; }
		public bool getIsHost() { return isHost; }
		public void setIsHost(bool _isHost) { isHost = _isHost; }
		public bool getIsOnline() { return isOnline; }
		public void setIsOnline(bool _isOnline) { isOnline = _isOnline; }
		public bool getIsAI() { return isAI; }
		public void setIsAI(bool _isAI) { isAI = _isAI; }
		public int getAiLevel() { return aiLevel; }
		public void setAiLevel(int _aiLevel) { aiLevel = _aiLevel; }
		public long getAiRace() { return aiRace; }
		public void setAiRace(long _aiRace) { aiRace = _aiRace; }
		public bool getIsRandomRace() { return isRandomRace; }
		public void setIsRandomRace(bool _isRandomRace) { isRandomRace = _isRandomRace; }
		public long getGrades() { return grades; }
		public void setGrades(long _grades) { grades = _grades; }
		public int getStarhoner() { return starhoner; }
		public void setStarhoner(int _starhoner) { starhoner = _starhoner; }
		public long getLegendscore() { return legendscore; }
		public void setLegendscore(long _legendscore) { legendscore = _legendscore; }
		public Common_Lineup getLineup() { return lineup; }
		public void setLineup(Common_Lineup _lineup) { lineup = _lineup; }

		/// <summary>
		/// The fixed part is 57 bytes: uid 8, icon 8, four flag bytes, aiLevel 4, aiRace 8, the
		/// random-race byte, grades 8, starhoner 4, legendscore 8 and the lineup length prefix 4.
		/// The name and lineup sizes are added to it.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(name);
			len += 8;
			len += 1;
			len += 1;
			len += 1;
			len += 1;
			len += 4;
			len += 8;
			len += 1;
			len += 8;
			len += 4;
			len += 8;
			len += 4;
			len += lineup.GetBufSize();
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(name);
			len += 8;
			len += 1;
			len += 1;
			len += 1;
			len += 1;
			len += 4;
			len += 8;
			len += 1;
			len += 8;
			len += 4;
			len += 8;
			len += 4;
			len += lineup.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			uid = _buf.getLong();
			name = _buf.getString();
			icon = _buf.getLong();
			// The four flags are single bytes in the order ready, host, online, AI, and any
			// nonzero byte reads as true.
			isReady = _buf.get() != 0;
			isHost = _buf.get() != 0;
			isOnline = _buf.get() != 0;
			isAI = _buf.get() != 0;
			aiLevel = _buf.getInt();
			aiRace = _buf.getLong();
			isRandomRace = _buf.get() != 0;
			grades = _buf.getLong();
			starhoner = _buf.getInt();
			legendscore = _buf.getLong();
			// The length prefix and start position are kept so the cursor can be placed after the
			// lineup regardless of how far Common_Lineup.ReadUnzipBuf moves it.
			int lineup_size = _buf.getInt();
			int where_lineup = _buf.getCurPos();
			lineup = new Common_Lineup();
			lineup.ReadUnzipBuf(_buf);
			// Positioning from the recorded start plus the prefix, rather than from where the
			// nested read stopped, keeps any data that follows this player aligned.
			_buf.setPosition(where_lineup + lineup_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(uid);
			_buf.putString(name);
			_buf.putLong(icon);
			_buf.put(isReady ? (byte)1 : (byte)0);
			_buf.put(isHost ? (byte)1 : (byte)0);
			_buf.put(isOnline ? (byte)1 : (byte)0);
			_buf.put(isAI ? (byte)1 : (byte)0);
			_buf.putInt(aiLevel);
			_buf.putLong(aiRace);
			_buf.put(isRandomRace ? (byte)1 : (byte)0);
			_buf.putLong(grades);
			_buf.putInt(starhoner);
			_buf.putLong(legendscore);
			// The prefix comes from GetBufSize, so if the lineup's size and its written bytes ever
			// disagreed, the reader's jump on the other side would land at the wrong offset.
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

		public void readPackage(byte[] _buf) {
			ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(tmpBuf);
		}

		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
