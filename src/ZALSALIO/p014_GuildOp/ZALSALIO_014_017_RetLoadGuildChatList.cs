/*
 * Packs and unpacks message 14/17, whose body is a short count followed by each
 * Common_GuildChatInfo with an int byte-length prefix in front of it. GetBufSize lets the make
 * methods allocate exactly. PutUnzipBuf writes entries in list order. ReadUnzipBuf appends decoded
 * entries after any already added through addChatList.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Common;
using ALBasicProtocolPack;

namespace ZALSALIO.p014_GuildOp {
	public class ZALSALIO_014_017_RetLoadGuildChatList:_IALProtocolStructure {
		private List<Common.Common_GuildChatInfo> chatList;		// 聊天消息数组

		public ZALSALIO_014_017_RetLoadGuildChatList() {
			chatList = new List<Common.Common_GuildChatInfo>();
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 17; }
		public List<Common.Common_GuildChatInfo> getChatList() { return chatList; }
		public void addChatList(Common.Common_GuildChatInfo _chatList) { chatList.Add(_chatList); }

		/// <summary>
		/// The body is 2 bytes for the count plus 4 and the entry size per entry. Two entries of 8
		/// and 16 bytes give 2 + 12 + 20 = 34.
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

		/// <summary>
		/// The body total plus 2 command bytes, so 36 for the two-entry case above.
		/// </summary>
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
			for(int i = 0; i < chatListArrLen; ++i) {
				Common.Common_GuildChatInfo tmp_chatList = new Common.Common_GuildChatInfo();
				int tmp_chatList_size = _buf.getInt();
				int where_chatList = _buf.getCurPos();
				tmp_chatList.ReadUnzipBuf ( _buf );
				// The cursor jumps to where the entry began plus its declared size, so the next
				// prefix is read from the right offset.
				_buf.setPosition(where_chatList + tmp_chatList_size);
				chatList.Add(tmp_chatList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putShort((short) chatList.Count);
			for(int i = 0; i < chatList.Count; ++i) {
				_buf.putInt(chatList[i].GetBufSize());
				chatList[i].PutUnzipBuf ( _buf );
			}
		}

		public byte[] makeFullPackage() {
			// The 2 extra bytes are the order bytes 14 and 17, written before the body.
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(14);
			tmpBuf.put(17);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf){
			if (_recBuf == null){
				return;
			}
			_recBuf.put(14);
			_recBuf.put(17);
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
