/*
 * Carries one team chat notice as four fields written in a fixed order: a 4-byte location, an
 * 8-byte uid, a 4-byte type, and the text in the library's string encoding. The size methods,
 * PutUnzipBuf and ReadUnzipBuf all follow that same order, so changing one field means changing
 * all four places together. Full packages prefix the body with order bytes 13 and 11, while
 * readPackage expects a body without them.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p013_ChatOp {
	/// <summary>
	/// Server notice 13/11 of a team chat message: where it was sent, by whom, its type and text.
	/// </summary>
	public class ZALSALIO_013_011_OnTeamChatNotify : _IALProtocolStructure {
		private int location;
		private long uid;
		private int type;
		private string text;

		public ZALSALIO_013_011_OnTeamChatNotify() {
			location = 0;
			uid = 0;
			type = 0;
			// Text starts as an empty string so that a fresh notice has a string to measure and
			// write.
			text = string.Empty;
		}

		public byte getMainOrder() { return 13; }
		public byte getSubOrder() { return 11; }
		public int getLocation() { return location; }
		public void setLocation(int _location) { location = _location; }
		public long getUid() { return uid; }
		public void setUid(long _uid) { uid = _uid; }
		public int getType() { return type; }
		public void setType(int _type) { type = _type; }
		public string getText() { return text; }
		public void setText(string _text) { text = _text; }

		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 8;
			len += 4;
			// The fixed fields take 4 + 8 + 4 = 16 bytes, and the text adds whatever
			// GetStringBufSize reports for it, so the body is 16 plus that amount.
			len += ALProtocolCommon.GetStringBufSize(text);
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 8;
			len += 4;
			len += ALProtocolCommon.GetStringBufSize(text);
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			location = _buf.getInt();
			uid = _buf.getLong();
			type = _buf.getInt();
			text = _buf.getString();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(location);
			_buf.putLong(uid);
			_buf.putInt(type);
			_buf.putString(text);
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
