/*
 * One friend chat message, serialized through ALProtocolBuf. The fields go out as a long, an int,
 * the content string and an int, and are read back in the same order. The content is
 * length-prefixed UTF-8, so the body size follows the text. GetBufSize has to be taken from the
 * same content that is then written. The full package puts the two order bytes, both 0 here,
 * before the body. readPackage works on a fresh array from index 0, or on a buffer from its
 * cursor.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One friend chat message: the friend, who sent it, the text and the time in seconds.
	/// </summary>
	public class Common_FriendChatInfo : _IALProtocolStructure {
		private long fuid;
		private int type;
		private string content;
		private int chatTime;

		public Common_FriendChatInfo() {
			fuid = 0;
			type = 0;
			content = string.Empty;
			chatTime = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getFuid() { return fuid; }
		public void setFuid(long _fuid) { fuid = _fuid; }
		public int getType() { return type; }
		public void setType(int _type) { type = _type; }
		public string getContent() { return content; }
		public void setContent(string _content) { content = _content; }
		public int getChatTime() { return chatTime; }
		public void setChatTime(int _chatTime) { chatTime = _chatTime; }

		/// <summary>
		/// Fixed parts are fuid 8 + type 4 + chatTime 4 = 16 bytes, plus the content's share.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			// putString writes 2 prefix bytes and the UTF-8 bytes, so "hi" takes 4 and the body 20
			// when this term agrees.
			len += ALProtocolCommon.GetStringBufSize(content);
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += ALProtocolCommon.GetStringBufSize(content);
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			fuid = _buf.getLong();
			type = _buf.getInt();
			// The prefix read here says how many bytes of text follow before chatTime begins.
			content = _buf.getString();
			chatTime = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(fuid);
			_buf.putInt(type);
			// Null content is written as an empty string and comes back as "".
			_buf.putString(content);
			_buf.putInt(chatTime);
		}

		public byte[] makeFullPackage() {
			// The body size plus two order bytes; the content must not change before PutUnzipBuf
			// fills the array.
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

		/// <summary>
		/// Leaves the buffer's cursor just past chatTime, so messages can be read one after
		/// another.
		/// </summary>
		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
