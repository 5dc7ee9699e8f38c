/*
 * Serializes an error code and a list of donation log entries: errCode as 4 bytes, the entry count
 * as 2, then for each entry a 4-byte length and that entry's bytes. Sizing, writing and reading
 * all follow this one field order. The package methods put the result in a buffer, with or without
 * the 14 and 32 order bytes before it.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p014_GuildOp {
	/// <summary>
	/// Server answer 14/32 with the guild's donation log.
	/// </summary>
	public class ZALSALIO_014_032_RetGuildDonateLogList : _IALProtocolStructure {
		private int errCode;
		private List<Common_GuildDonateInfo> guildDonateList;

		public ZALSALIO_014_032_RetGuildDonateLogList() {
			errCode = 0;
			guildDonateList = new List<Common_GuildDonateInfo>();
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 32; }
		public int getErrCode() { return errCode; }
		public void setErrCode(int _errCode) { errCode = _errCode; }
		public List<Common_GuildDonateInfo> getGuildDonateList() { return guildDonateList; }
		/// <summary>
		/// Stores the given list itself, so later changes by the caller alter what is sent; a null
		/// list makes the sizing, writing and add methods throw.
		/// </summary>
		public void setGuildDonateList(List<Common_GuildDonateInfo> _guildDonateList) { guildDonateList = _guildDonateList; }
		public void addGuildDonateList(Common_GuildDonateInfo _guildDonateList) { guildDonateList.Add(_guildDonateList); }

		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 2;
			for(int i = 0; i < guildDonateList.Count; ++i) {
				len += 4;
				len += guildDonateList[i].GetBufSize();
			}
			return len;
		}

		/// <summary>
		/// Same as GetBufSize plus the 2 order bytes; for one 8-byte entry that is 2 + 4 + 2 + 4 +
		/// 8 = 20.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 2;
			for(int i = 0; i < guildDonateList.Count; ++i) {
				len += 4;
				len += guildDonateList[i].GetBufSize();
			}
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errCode = _buf.getInt();
			short guildDonateListArrLen = _buf.getShort();
			for(int i = 0; i < guildDonateListArrLen; ++i) {
				Common_GuildDonateInfo tmp_guildDonateList = new Common_GuildDonateInfo();
				int tmp_guildDonateList_size = _buf.getInt();
				int where_guildDonateList = _buf.getCurPos();
				tmp_guildDonateList.ReadUnzipBuf(_buf);
				// Moving to start plus declared size keeps the reader aligned with the next entry,
				// whatever the entry's own reader consumed.
				_buf.setPosition(where_guildDonateList + tmp_guildDonateList_size);
				guildDonateList.Add(tmp_guildDonateList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errCode);
			_buf.putShort((short)guildDonateList.Count);
			for(int i = 0; i < guildDonateList.Count; ++i) {
				_buf.putInt(guildDonateList[i].GetBufSize());
				guildDonateList[i].PutUnzipBuf(_buf);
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

		/// <summary>
		/// ReadUnzipBuf begins with errCode, so the bytes must start with the body as makePackage
		/// writes it, not with the order bytes of makeFullPackage.
		/// </summary>
		public void readPackage(byte[] _buf) {
			ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(tmpBuf);
		}

		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
