/*
 * Carries an error code and a list of donation-request entries in the protocol's byte layout: a
 * 4-byte errCode, a 2-byte count, then each entry as a 4-byte size and its own bytes. PutUnzipBuf
 * and ReadUnzipBuf write and read these fields in the same order. The sizing and package methods
 * build on those two, and the full package adds the two order bytes in front.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p014_GuildOp {
	/// <summary>
	/// Server answer 14/31 with the guild's donation requests.
	/// </summary>
	public class ZALSALIO_014_031_RetGuildReqDonateList : _IALProtocolStructure {
		private int errCode;
		private List<Common_GuildReqDonateInfo> guildReqDonateList;

		public ZALSALIO_014_031_RetGuildReqDonateList() {
			errCode = 0;
			guildReqDonateList = new List<Common_GuildReqDonateInfo>();
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 31; }
		public int getErrCode() { return errCode; }
		public void setErrCode(int _errCode) { errCode = _errCode; }
		public List<Common_GuildReqDonateInfo> getGuildReqDonateList() { return guildReqDonateList; }
		public void setGuildReqDonateList(List<Common_GuildReqDonateInfo> _guildReqDonateList) { guildReqDonateList = _guildReqDonateList; }
		public void addGuildReqDonateList(Common_GuildReqDonateInfo _guildReqDonateList) { guildReqDonateList.Add(_guildReqDonateList); }

		/// <summary>
		/// Example: entries of 10 and 12 bytes give 4 + 2 + (4 + 10) + (4 + 12) = 36 bytes, and an
		/// empty list gives 6.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 2;
			for(int i = 0; i < guildReqDonateList.Count; ++i) {
				len += 4;
				len += guildReqDonateList[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 2;
			for(int i = 0; i < guildReqDonateList.Count; ++i) {
				len += 4;
				len += guildReqDonateList[i].GetBufSize();
			}
			return len;
		}

		/// <summary>
		/// Appends to the current list rather than replacing it, so reading twice into one instance
		/// doubles the entries; a negative count reads none.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errCode = _buf.getInt();
			short guildReqDonateListArrLen = _buf.getShort();
			for(int i = 0; i < guildReqDonateListArrLen; ++i) {
				Common_GuildReqDonateInfo tmp_guildReqDonateList = new Common_GuildReqDonateInfo();
				int tmp_guildReqDonateList_size = _buf.getInt();
				int where_guildReqDonateList = _buf.getCurPos();
				tmp_guildReqDonateList.ReadUnzipBuf(_buf);
				// Jumps to where the size prefix says the entry ends, so the next entry starts in
				// the right place even if the entry's reader took fewer bytes.
				_buf.setPosition(where_guildReqDonateList + tmp_guildReqDonateList_size);
				guildReqDonateList.Add(tmp_guildReqDonateList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errCode);
			// The count is written as a short, so ReadUnzipBuf sees the same count only up to
			// 32767 entries.
			_buf.putShort((short)guildReqDonateList.Count);
			for(int i = 0; i < guildReqDonateList.Count; ++i) {
				_buf.putInt(guildReqDonateList[i].GetBufSize());
				guildReqDonateList[i].PutUnzipBuf(_buf);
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
