/*
 * Holds a list of friend chat entries and converts it to and from the protocol buffer layout. The
 * body is a 16-bit count, then each entry as a 4-byte length followed by the entry's own bytes.
 * GetBufSize measures that body so the package builders can allocate exactly the right size, and
 * ReadUnzipBuf walks the same layout back. makeFullPackage puts main order 7 and sub order 10 in
 * front of the body, while makePackage and readPackage handle the body alone.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p007_FriendOp {
	/// <summary>
	/// Server answer 7/10 with the chat history of one friend.
	/// </summary>
	public class ZALSALIO_007_010_RetLoadFriendChatList : _IALProtocolStructure {
		/// <summary>
		/// getChatList hands out this same list instance, so changes made through it appear in the
		/// next serialization.
		/// </summary>
		private List<Common_FriendChatInfo> chatList;

		public ZALSALIO_007_010_RetLoadFriendChatList() {
			chatList = new List<Common_FriendChatInfo>();
		}

		public byte getMainOrder() { return 7; }
		public byte getSubOrder() { return 10; }
		public List<Common_FriendChatInfo> getChatList() { return chatList; }
		public void setChatList(List<Common_FriendChatInfo> _chatList) { chatList = _chatList; }
		public void addChatList(Common_FriendChatInfo _chatList) { chatList.Add(_chatList); }

		/// <summary>
		/// Example: two entries of 20 and 30 bytes give 2 + (4 + 20) + (4 + 30) = 60, and
		/// GetFullPackBufSize gives 62.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 2;
			for(int i = 0; i < chatList.Count; ++i) {
				len += 4;
				len += chatList[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 2;
			for(int i = 0; i < chatList.Count; ++i) {
				len += 4;
				len += chatList[i].GetBufSize();
			}
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			short chatListArrLen = _buf.getShort();
			// Entries are appended to whatever the list already holds, so reading twice into one
			// object doubles the list. After each entry the position is set to the entry's start
			// plus its sent length, so the next length prefix is read where the writer put it,
			// even if the entry's reader consumed a different number of bytes.
			for(int i = 0; i < chatListArrLen; ++i) {
				Common_FriendChatInfo tmp_chatList = new Common_FriendChatInfo();
				int tmp_chatList_size = _buf.getInt();
				int where_chatList = _buf.getCurPos();
				tmp_chatList.ReadUnzipBuf(_buf);
				_buf.setPosition(where_chatList + tmp_chatList_size);
				chatList.Add(tmp_chatList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putShort((short)chatList.Count);
			for(int i = 0; i < chatList.Count; ++i) {
				_buf.putInt(chatList[i].GetBufSize());
				chatList[i].PutUnzipBuf(_buf);
			}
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
