/*
 * Carries a guild's public record and serializes it as a flat run with no nested length prefixes:
 * guildId, guildName, guildIcon, manifesto, national, joinGrades, then five ints ending with
 * createTime. GetBufSize and GetFullPackBufSize count the same fields by hand. PutUnzipBuf and
 * ReadUnzipBuf must keep the identical order, because nothing in the bytes marks where a field
 * starts.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// A guild's public info.
	/// </summary>
	public class Common_GuildInfo : _IALProtocolStructure {
		private long guildId;
		private string guildName;
		private long guildIcon;
		private string manifesto;
		private long national;
		private long joinGrades;
		private int joinLimit;
		private int memberCnt;
		private int level;
		private int exp;
		private int createTime;

		public Common_GuildInfo() {
			guildId = 0;
			// Both strings start empty rather than null, so a new object writes two empty strings.
			guildName = string.Empty;
			guildIcon = 0;
			manifesto = string.Empty;
			national = 0;
			joinGrades = 0;
			joinLimit = 0;
			memberCnt = 0;
			level = 0;
			exp = 0;
			createTime = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getGuildId() { return guildId; }
		public void setGuildId(long _guildId) { guildId = _guildId; }
		public string getGuildName() { return guildName; }
		public void setGuildName(string _guildName) { guildName = _guildName; }
		public long getGuildIcon() { return guildIcon; }
		public void setGuildIcon(long _guildIcon) { guildIcon = _guildIcon; }
		public string getManifesto() { return manifesto; }
		public void setManifesto(string _manifesto) { manifesto = _manifesto; }
		public long getNational() { return national; }
		public void setNational(long _national) { national = _national; }
		public long getJoinGrades() { return joinGrades; }
		public void setJoinGrades(long _joinGrades) { joinGrades = _joinGrades; }
		public int getJoinLimit() { return joinLimit; }
		public void setJoinLimit(int _joinLimit) { joinLimit = _joinLimit; }
		public int getMemberCnt() { return memberCnt; }
		public void setMemberCnt(int _memberCnt) { memberCnt = _memberCnt; }
		public int getLevel() { return level; }
		public void setLevel(int _level) { level = _level; }
		public int getExp() { return exp; }
		public void setExp(int _exp) { exp = _exp; }
		public int getCreateTime() { return createTime; }
		public void setCreateTime(int _createTime) { createTime = _createTime; }

		public int GetBufSize() {
			// The fixed fields add up to 52 bytes (four longs and five ints); the two strings add
			// whatever ALProtocolCommon.GetStringBufSize reports for their current text.
			int len = 0;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(guildName);
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(manifesto);
			len += 8;
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			// This is the same sum plus the order bytes, so any change to the field list has to be
			// made here as well as in GetBufSize.
			int len = 2;	// cmd
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(guildName);
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(manifesto);
			len += 8;
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			// Fields are read in the order PutUnzipBuf writes them; a string read consumes a
			// variable number of bytes, so every later field depends on the string before it being
			// decoded correctly.
			guildId = _buf.getLong();
			guildName = _buf.getString();
			guildIcon = _buf.getLong();
			manifesto = _buf.getString();
			national = _buf.getLong();
			joinGrades = _buf.getLong();
			joinLimit = _buf.getInt();
			memberCnt = _buf.getInt();
			level = _buf.getInt();
			exp = _buf.getInt();
			createTime = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(guildId);
			_buf.putString(guildName);
			_buf.putLong(guildIcon);
			_buf.putString(manifesto);
			_buf.putLong(national);
			_buf.putLong(joinGrades);
			_buf.putInt(joinLimit);
			_buf.putInt(memberCnt);
			_buf.putInt(level);
			_buf.putInt(exp);
			_buf.putInt(createTime);
		}

		public byte[] makeFullPackage() {
			// The buffer is sized from the current string contents, so set the fields before
			// calling this; changing a string afterwards does not alter an array already returned.
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf) {
			// A null target is ignored and nothing is written.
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
