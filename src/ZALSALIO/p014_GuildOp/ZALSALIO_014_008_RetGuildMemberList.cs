/*
 * Packs and unpacks message 14/8, whose body is a short entry count followed by each
 * Common_GuildMemberInfo with an int byte-length prefix in front of it. GetBufSize sizes the body
 * so the make methods can allocate exactly. PutUnzipBuf writes the body. ReadUnzipBuf appends
 * decoded entries to the same list that addMemberList fills, so reading into a used instance keeps
 * the earlier entries.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Common;
using ALBasicProtocolPack;

namespace ZALSALIO.p014_GuildOp {
	public class ZALSALIO_014_008_RetGuildMemberList:_IALProtocolStructure {
		private List<Common.Common_GuildMemberInfo> memberList;

		public ZALSALIO_014_008_RetGuildMemberList() {
			memberList = new List<Common.Common_GuildMemberInfo>();
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 8; }
		public List<Common.Common_GuildMemberInfo> getMemberList() { return memberList; }
		public void addMemberList(Common.Common_GuildMemberInfo _memberList) { memberList.Add(_memberList); }

		/// <summary>
		/// The body is 2 bytes for the count plus, per entry, 4 for its prefix and its own size.
		/// Members of 10 and 12 bytes give 2 + 14 + 16 = 32.
		/// </summary>
		public int GetBufSize() {
			int len = 0;

			len += 2;
			for(int i = 0; i < memberList.Count; ++i) {
				len += 4;
				len += memberList[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 2;

			for(int i = 0; i < memberList.Count; ++i) {
				len += 4;
				len += memberList[i].GetBufSize();
			}
			return len;
		}
		
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			short memberListArrLen = _buf.getShort();
			for(int i = 0; i < memberListArrLen; ++i) {
				Common.Common_GuildMemberInfo tmp_memberList = new Common.Common_GuildMemberInfo();
				int tmp_memberList_size = _buf.getInt();
				int where_memberList = _buf.getCurPos();
				tmp_memberList.ReadUnzipBuf ( _buf );
				// Seeking to the recorded start plus the declared size puts the cursor on the next
				// prefix, however many bytes the entry's reader consumed.
				_buf.setPosition(where_memberList + tmp_memberList_size);
				memberList.Add(tmp_memberList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putShort((short) memberList.Count);
			for(int i = 0; i < memberList.Count; ++i) {
				_buf.putInt(memberList[i].GetBufSize());
				memberList[i].PutUnzipBuf ( _buf );
			}
		}

		public byte[] makeFullPackage() {
			// The 2 extra bytes hold the main and sub order, which go in front of the body.
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(14);
			tmpBuf.put(8);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf){
			if (_recBuf == null){
				return;
			}
			_recBuf.put(14);
			_recBuf.put(8);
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
