/*
 * Packs and unpacks message 14/15, whose body is a short count followed by each
 * Common_GuildApplyInfo with an int byte-length prefix before it. GetBufSize lets the make methods
 * allocate exact buffers. PutUnzipBuf writes the entries in list order. ReadUnzipBuf appends to
 * the list that addApplyList also fills, so the list is not cleared before reading.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Common;
using ALBasicProtocolPack;

namespace ZALSALIO.p014_GuildOp {
	public class ZALSALIO_014_015_RetGuildApplyList:_IALProtocolStructure {
		private List<Common.Common_GuildApplyInfo> applyList;

		public ZALSALIO_014_015_RetGuildApplyList() {
			applyList = new List<Common.Common_GuildApplyInfo>();
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 15; }
		public List<Common.Common_GuildApplyInfo> getApplyList() { return applyList; }
		public void addApplyList(Common.Common_GuildApplyInfo _applyList) { applyList.Add(_applyList); }

		/// <summary>
		/// The body is 2 bytes for the count, then 4 plus the entry's size for each entry. An empty
		/// list gives 2, and one 20-byte entry gives 26.
		/// </summary>
		public int GetBufSize() {
			int len = 0;

			len += 2;
			for(int i = 0; i < applyList.Count; ++i) {
				len += 4;
				len += applyList[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 2;

			for(int i = 0; i < applyList.Count; ++i) {
				len += 4;
				len += applyList[i].GetBufSize();
			}
			return len;
		}
		
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			short applyListArrLen = _buf.getShort();
			for(int i = 0; i < applyListArrLen; ++i) {
				Common.Common_GuildApplyInfo tmp_applyList = new Common.Common_GuildApplyInfo();
				int tmp_applyList_size = _buf.getInt();
				int where_applyList = _buf.getCurPos();
				tmp_applyList.ReadUnzipBuf ( _buf );
				// Moving to the entry start plus its declared size keeps the next prefix aligned,
				// whatever the entry's reader consumed.
				_buf.setPosition(where_applyList + tmp_applyList_size);
				applyList.Add(tmp_applyList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putShort((short) applyList.Count);
			for(int i = 0; i < applyList.Count; ++i) {
				// The prefix comes from the entry's GetBufSize, so that value must equal what its
				// PutUnzipBuf writes, or readers land at the wrong offset.
				_buf.putInt(applyList[i].GetBufSize());
				applyList[i].PutUnzipBuf ( _buf );
			}
		}

		public byte[] makeFullPackage() {
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(14);
			tmpBuf.put(15);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf){
			if (_recBuf == null){
				return;
			}
			_recBuf.put(14);
			_recBuf.put(15);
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
