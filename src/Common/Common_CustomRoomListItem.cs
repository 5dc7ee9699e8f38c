/*
 * One entry of the custom room list, serialized through ALProtocolBuf. PutUnzipBuf and
 * ReadUnzipBuf walk the fields in the same order: two longs, the host name, a flag byte, seven
 * ints, a long and a second flag byte. Because the host name is a length-prefixed UTF-8 string,
 * the body size changes with the name. GetBufSize must therefore be recomputed after setHostName
 * and before any package is built. makePackage and makeFullPackage allocate exactly that size,
 * with the full form adding the two order bytes, both 0 here. readPackage reads from the start of
 * an array or from a buffer's cursor.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One custom room in the room list.
	/// </summary>
	public class Common_CustomRoomListItem : _IALProtocolStructure {
		private long roomId;
		private long hostUid;
		private string hostName;
		private bool isNeedPassord;
		private int minGrade;
		private int matchType;
		private int roomState;
		private int maxFightNum;
		private int curFightNum;
		private int maxObNum;
		private int curObNum;
		private long dungeonId;
		private bool isCanOb;

		public Common_CustomRoomListItem() {
			roomId = 0;
			hostUid = 0;
			hostName = string.Empty;
			isNeedPassord = false;
			minGrade = 0;
			matchType = 0;
			roomState = 0;
			maxFightNum = 0;
			curFightNum = 0;
			maxObNum = 0;
			curObNum = 0;
			dungeonId = 0;
			isCanOb = false;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getRoomId() { return roomId; }
		public void setRoomId(long _roomId) { roomId = _roomId; }
		public long getHostUid() { return hostUid; }
		public void setHostUid(long _hostUid) { hostUid = _hostUid; }
		public string getHostName() { return hostName; }
		public void setHostName(string _hostName) { hostName = _hostName; }
		public bool getIsNeedPassord() { return isNeedPassord; }
		public void setIsNeedPassord(bool _isNeedPassord) { isNeedPassord = _isNeedPassord; }
		public int getMinGrade() { return minGrade; }
		public void setMinGrade(int _minGrade) { minGrade = _minGrade; }
		public int getMatchType() { return matchType; }
		public void setMatchType(int _matchType) { matchType = _matchType; }
		public int getRoomState() { return roomState; }
		public void setRoomState(int _roomState) { roomState = _roomState; }
		public int getMaxFightNum() { return maxFightNum; }
		public void setMaxFightNum(int _maxFightNum) { maxFightNum = _maxFightNum; }
		public int getCurFightNum() { return curFightNum; }
		public void setCurFightNum(int _curFightNum) { curFightNum = _curFightNum; }
		public int getMaxObNum() { return maxObNum; }
		public void setMaxObNum(int _maxObNum) { maxObNum = _maxObNum; }
		public int getCurObNum() { return curObNum; }
		public void setCurObNum(int _curObNum) { curObNum = _curObNum; }
		public long getDungeonId() { return dungeonId; }
		public void setDungeonId(long _dungeonId) { dungeonId = _dungeonId; }
		public bool getIsCanOb() { return isCanOb; }
		public void setIsCanOb(bool _isCanOb) { isCanOb = _isCanOb; }

		/// <summary>
		/// Fixed parts are 8 + 8 + 1 + 7×4 + 8 + 1 = 54 bytes, plus the host name's share.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 8;
			// putString writes a 2-byte prefix and the UTF-8 bytes, so "Ann" takes 5 bytes; this
			// term must equal that for the exact-size array to fit, giving 59 in that case.
			len += ALProtocolCommon.GetStringBufSize(hostName);
			len += 1;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 8;
			len += 1;
			return len;
		}

		/// <summary>
		/// Same sum as GetBufSize plus 2 for the order bytes, so 61 for a host named "Ann".
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(hostName);
			len += 1;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 8;
			len += 1;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			roomId = _buf.getLong();
			hostUid = _buf.getLong();
			// The prefix read here tells how many bytes the name takes, and every later field is
			// found only by skipping past them.
			hostName = _buf.getString();
			// Any nonzero byte is true; PutUnzipBuf writes only 1 or 0, and isCanOb at the end
			// follows the same rule.
			isNeedPassord = _buf.get() != 0;
			minGrade = _buf.getInt();
			matchType = _buf.getInt();
			roomState = _buf.getInt();
			maxFightNum = _buf.getInt();
			curFightNum = _buf.getInt();
			maxObNum = _buf.getInt();
			curObNum = _buf.getInt();
			dungeonId = _buf.getLong();
			isCanOb = _buf.get() != 0;
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(roomId);
			_buf.putLong(hostUid);
			// A null hostName is written as an empty string, so after a round trip the name is ""
			// rather than null.
			_buf.putString(hostName);
			_buf.put(isNeedPassord ? (byte)1 : (byte)0);
			_buf.putInt(minGrade);
			_buf.putInt(matchType);
			_buf.putInt(roomState);
			_buf.putInt(maxFightNum);
			_buf.putInt(curFightNum);
			_buf.putInt(maxObNum);
			_buf.putInt(curObNum);
			_buf.putLong(dungeonId);
			_buf.put(isCanOb ? (byte)1 : (byte)0);
		}

		public byte[] makeFullPackage() {
			// Sized from the current hostName, so the name must not change between this size and
			// PutUnzipBuf.
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Writes at the caller's cursor; the caller must leave GetFullPackBufSize bytes free. A
		/// null buffer is ignored.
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
		/// Advances the given buffer past this room, so list items can be read one after another.
		/// </summary>
		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
