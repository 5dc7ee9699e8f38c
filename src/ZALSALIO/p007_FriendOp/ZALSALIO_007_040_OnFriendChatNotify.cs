/*
 * Wraps one Common_FriendChatInfo in a length-prefixed body: a 4-byte size, then the chat entry's
 * bytes. The size written by PutUnzipBuf comes from the entry's own GetBufSize, and ReadUnzipBuf
 * trusts that sent size to find the end of the entry. makeFullPackage prefixes main order 7 and
 * sub order 40, while makePackage and readPackage work with the body alone.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p007_FriendOp {
	/// <summary>
	/// Server notice 7/40 of a chat message from a friend.
	/// </summary>
	public class ZALSALIO_007_040_OnFriendChatNotify : _IALProtocolStructure {
		/// <summary>
		/// Must not be null when measuring or writing, because GetBufSize and PutUnzipBuf call into
		/// it directly.
		/// </summary>
		private Common_FriendChatInfo chatInfo;

		public ZALSALIO_007_040_OnFriendChatNotify() {
			chatInfo = new Common_FriendChatInfo();
		}

		public byte getMainOrder() { return 7; }
		public byte getSubOrder() { return 40; }
		public Common_FriendChatInfo getChatInfo() { return chatInfo; }
		public void setChatInfo(Common_FriendChatInfo _chatInfo) { chatInfo = _chatInfo; }

		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += chatInfo.GetBufSize();
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += chatInfo.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			int chatInfo_size = _buf.getInt();
			int where_chatInfo = _buf.getCurPos();
			// The field is replaced by a new instance, so references taken earlier through
			// getChatInfo are not updated. Jumping to the start plus the sent size skips any bytes
			// the entry reader left unread.
			chatInfo = new Common_FriendChatInfo();
			chatInfo.ReadUnzipBuf(_buf);
			_buf.setPosition(where_chatInfo + chatInfo_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(chatInfo.GetBufSize());
			chatInfo.PutUnzipBuf(_buf);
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
