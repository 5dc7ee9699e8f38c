/*
 * A friend's base info, serialized through ALProtocolBuf. PutUnzipBuf and ReadUnzipBuf use the
 * same field order: a long, an int, the name string, a long, then four ints. Because the name is
 * length-prefixed UTF-8, GetBufSize depends on the current name. The size must therefore come from
 * the same name that is later written. makePackage writes the body alone. makeFullPackage writes
 * the two order bytes, both 0 here, and then the body. readPackage reads either from index 0 of an
 * array or from a buffer's cursor.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// A friend's base info.
	/// </summary>
	public class Common_FriendBaseInfo : _IALProtocolStructure {
		private long uid;
		private int level;
		private string name;
		private long icon;
		private int grade;
		private int starHonor;
		private int legendScore;
		private int addTime;

		public Common_FriendBaseInfo() {
			uid = 0;
			level = 0;
			name = string.Empty;
			icon = 0;
			grade = 0;
			starHonor = 0;
			legendScore = 0;
			addTime = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getUid() { return uid; }
		public void setUid(long _uid) { uid = _uid; }
		public int getLevel() { return level; }
		public void setLevel(int _level) { level = _level; }
		public string getName() { return name; }
		public void setName(string _name) { name = _name; }
		public long getIcon() { return icon; }
		public void setIcon(long _icon) { icon = _icon; }
		public int getGrade() { return grade; }
		public void setGrade(int _grade) { grade = _grade; }
		public int getStarHonor() { return starHonor; }
		public void setStarHonor(int _starHonor) { starHonor = _starHonor; }
		public int getLegendScore() { return legendScore; }
		public void setLegendScore(int _legendScore) { legendScore = _legendScore; }
		public int getAddTime() { return addTime; }
		public void setAddTime(int _addTime) { addTime = _addTime; }

		/// <summary>
		/// Fixed parts are 8 + 4 + 8 + 4×4 = 36 bytes, plus the name's share.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			// putString writes a 2-byte prefix and the UTF-8 bytes, so the name "Li" takes 4
			// bytes, making the body 40 when this term returns the same.
			len += ALProtocolCommon.GetStringBufSize(name);
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// GetBufSize plus 2 for the order bytes, so 42 for the name "Li".
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += ALProtocolCommon.GetStringBufSize(name);
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			uid = _buf.getLong();
			level = _buf.getInt();
			// The name's length prefix decides where icon and the later ints begin.
			name = _buf.getString();
			icon = _buf.getLong();
			grade = _buf.getInt();
			starHonor = _buf.getInt();
			legendScore = _buf.getInt();
			addTime = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(uid);
			_buf.putInt(level);
			// A null name is written as an empty string, so it reads back as "".
			_buf.putString(name);
			_buf.putLong(icon);
			_buf.putInt(grade);
			_buf.putInt(starHonor);
			_buf.putInt(legendScore);
			_buf.putInt(addTime);
		}

		public byte[] makeFullPackage() {
			// Sized from the current name; the name must not change before PutUnzipBuf, or the
			// array will not match what is written.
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

		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
