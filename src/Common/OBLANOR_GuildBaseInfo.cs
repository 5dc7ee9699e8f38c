/*
 * Holds the settings for a guild being created or changed and serializes them in the order
 * guildName, guildIcon, manifesto, national, joinGrades, joinLimit. That order is the same as the
 * matching run of fields in Common_GuildInfo. This body lacks the leading guildId and the trailing
 * counters, however, so the two bodies cannot be read as each other.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// The settings of a guild the player creates or changes.
	/// </summary>
	public class OBLANOR_GuildBaseInfo : _IALProtocolStructure {
		private string guildName;
		private long guildIcon;
		private string manifesto;
		private long national;
		private long joinGrades;
		private int joinLimit;

		public OBLANOR_GuildBaseInfo() {
			// Both strings start empty, so a new object can be serialized without any setter being
			// called.
			guildName = string.Empty;
			guildIcon = 0;
			manifesto = string.Empty;
			national = 0;
			joinGrades = 0;
			joinLimit = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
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

		public int GetBufSize() {
			// The fixed fields give 28 bytes (three longs and one int); the two strings add their
			// GetStringBufSize values, so strings sized 12 and 30 make 70.
			int len = 0;
			len += ALProtocolCommon.GetStringBufSize(guildName);
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(manifesto);
			len += 8;
			len += 8;
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += ALProtocolCommon.GetStringBufSize(guildName);
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(manifesto);
			len += 8;
			len += 8;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			// A string comes first, so no field can be found at a fixed offset; every later field
			// is located only by reading past the strings before it.
			guildName = _buf.getString();
			guildIcon = _buf.getLong();
			manifesto = _buf.getString();
			national = _buf.getLong();
			joinGrades = _buf.getLong();
			joinLimit = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putString(guildName);
			_buf.putLong(guildIcon);
			_buf.putString(manifesto);
			_buf.putLong(national);
			_buf.putLong(joinGrades);
			_buf.putInt(joinLimit);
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
			// With a null target the call does nothing and raises no error.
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
