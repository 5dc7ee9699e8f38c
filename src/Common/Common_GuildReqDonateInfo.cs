/*
 * Represents one donation request with the requesting member, the card, a limit, the running count
 * and a per-donor list. The body is id, a length-prefixed member record, cardId,
 * reqDonateCountLimit, donateCount, reqTimeTag, then a 2-byte entry count followed by each entry
 * behind its own 4-byte length. On reading, both the nested record and every entry are skipped by
 * their prefixed length, so the reader stays aligned even if an embedded record holds more bytes
 * than its reader consumes.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One donation request: who asked for which card, the limit, the count so far and who gave.
	/// </summary>
	public class Common_GuildReqDonateInfo : _IALProtocolStructure {
		private long id;
		private Common_GuildMemberInfo reqGuildMemberInfo;
		private long cardId;
		private int reqDonateCountLimit;
		private int donateCount;
		private int reqTimeTag;
		private List<Common_GuildReqDonateCountInfo> guildReqDonateCountInfoList;

		public Common_GuildReqDonateInfo() {
			id = 0;
			reqGuildMemberInfo = new Common_GuildMemberInfo();
			cardId = 0;
			reqDonateCountLimit = 0;
			donateCount = 0;
			reqTimeTag = 0;
			// The list is created here so that adding, sizing and writing all work on a new
			// object.
			guildReqDonateCountInfoList = new List<Common_GuildReqDonateCountInfo>();
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getId() { return id; }
		public void setId(long _id) { id = _id; }
		public Common_GuildMemberInfo getReqGuildMemberInfo() { return reqGuildMemberInfo; }
		public void setReqGuildMemberInfo(Common_GuildMemberInfo _reqGuildMemberInfo) { reqGuildMemberInfo = _reqGuildMemberInfo; }
		public long getCardId() { return cardId; }
		public void setCardId(long _cardId) { cardId = _cardId; }
		public int getReqDonateCountLimit() { return reqDonateCountLimit; }
		public void setReqDonateCountLimit(int _reqDonateCountLimit) { reqDonateCountLimit = _reqDonateCountLimit; }
		public int getDonateCount() { return donateCount; }
		public void setDonateCount(int _donateCount) { donateCount = _donateCount; }
		public int getReqTimeTag() { return reqTimeTag; }
		public void setReqTimeTag(int _reqTimeTag) { reqTimeTag = _reqTimeTag; }
		public List<Common_GuildReqDonateCountInfo> getGuildReqDonateCountInfoList() { return guildReqDonateCountInfoList; }
		public void setGuildReqDonateCountInfoList(List<Common_GuildReqDonateCountInfo> _guildReqDonateCountInfoList) { guildReqDonateCountInfoList = _guildReqDonateCountInfoList; }
		/// <summary>
		/// Appends without checking for a duplicate donor uid; two entries for one donor are both
		/// written and both read back.
		/// </summary>
		public void addGuildReqDonateCountInfoList(Common_GuildReqDonateCountInfo _guildReqDonateCountInfoList) { guildReqDonateCountInfoList.Add(_guildReqDonateCountInfoList); }

		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			len += reqGuildMemberInfo.GetBufSize();
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			// Two bytes hold the entry count, and each entry then costs 4 + 12 = 16 bytes; with 3
			// entries and a 60-byte member record, the total is 34 + 60 + 48 = 142.
			len += 2;
			for(int i = 0; i < guildReqDonateCountInfoList.Count; ++i) {
				len += 4;
				len += guildReqDonateCountInfoList[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += reqGuildMemberInfo.GetBufSize();
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			len += 2;
			for(int i = 0; i < guildReqDonateCountInfoList.Count; ++i) {
				len += 4;
				len += guildReqDonateCountInfoList[i].GetBufSize();
			}
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			id = _buf.getLong();
			int reqGuildMemberInfo_size = _buf.getInt();
			int where_reqGuildMemberInfo = _buf.getCurPos();
			reqGuildMemberInfo = new Common_GuildMemberInfo();
			reqGuildMemberInfo.ReadUnzipBuf(_buf);
			_buf.setPosition(where_reqGuildMemberInfo + reqGuildMemberInfo_size);
			cardId = _buf.getLong();
			reqDonateCountLimit = _buf.getInt();
			donateCount = _buf.getInt();
			reqTimeTag = _buf.getInt();
			// An empty list arrives as count 0, and the loop below is skipped.
			short guildReqDonateCountInfoListArrLen = _buf.getShort();
			for(int i = 0; i < guildReqDonateCountInfoListArrLen; ++i) {
				Common_GuildReqDonateCountInfo tmp_guildReqDonateCountInfoList = new Common_GuildReqDonateCountInfo();
				int tmp_guildReqDonateCountInfoList_size = _buf.getInt();
				int where_guildReqDonateCountInfoList = _buf.getCurPos();
				tmp_guildReqDonateCountInfoList.ReadUnzipBuf(_buf);
				_buf.setPosition(where_guildReqDonateCountInfoList + tmp_guildReqDonateCountInfoList_size);
				// Entries are appended to whatever the list already holds, so decode into a newly
				// constructed object to avoid mixing old entries with the ones read.
				guildReqDonateCountInfoList.Add(tmp_guildReqDonateCountInfoList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(id);
			_buf.putInt(reqGuildMemberInfo.GetBufSize());
			reqGuildMemberInfo.PutUnzipBuf(_buf);
			_buf.putLong(cardId);
			_buf.putInt(reqDonateCountLimit);
			_buf.putInt(donateCount);
			_buf.putInt(reqTimeTag);
			// The count goes out as a short, so it reads back as written only for lists of up to
			// 32767 entries.
			_buf.putShort((short)guildReqDonateCountInfoList.Count);
			for(int i = 0; i < guildReqDonateCountInfoList.Count; ++i) {
				// Each entry's length comes from GetBufSize just before the entry is written, and
				// it is the value ReadUnzipBuf uses to jump to the next entry.
				_buf.putInt(guildReqDonateCountInfoList[i].GetBufSize());
				guildReqDonateCountInfoList[i].PutUnzipBuf(_buf);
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
