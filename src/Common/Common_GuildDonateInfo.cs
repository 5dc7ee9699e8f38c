/*
 * Holds one donation log entry and converts it to and from the ALProtocolBuf byte layout.
 * PutUnzipBuf writes reqId, then a 4-byte length followed by the nested member record, then
 * cardId, donateCount and timeTag. ReadUnzipBuf reads them back in the same order. GetBufSize must
 * match exactly what PutUnzipBuf writes, because makePackage and makeFullPackage allocate that
 * many bytes before writing.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One donation log entry.
	/// </summary>
	public class Common_GuildDonateInfo : _IALProtocolStructure {
		private long reqId;
		private Common_GuildMemberInfo guildMemberInfo;
		private long cardId;
		private int donateCount;
		private int timeTag;

		public Common_GuildDonateInfo() {
			reqId = 0;
			// The member record starts non-null so a fresh entry can be sized and written at once;
			// if it is set to null, GetBufSize and PutUnzipBuf both throw.
			guildMemberInfo = new Common_GuildMemberInfo();
			cardId = 0;
			donateCount = 0;
			timeTag = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getReqId() { return reqId; }
		public void setReqId(long _reqId) { reqId = _reqId; }
		public Common_GuildMemberInfo getGuildMemberInfo() { return guildMemberInfo; }
		public void setGuildMemberInfo(Common_GuildMemberInfo _guildMemberInfo) { guildMemberInfo = _guildMemberInfo; }
		public long getCardId() { return cardId; }
		public void setCardId(long _cardId) { cardId = _cardId; }
		public int getDonateCount() { return donateCount; }
		public void setDonateCount(int _donateCount) { donateCount = _donateCount; }
		public int getTimeTag() { return timeTag; }
		public void setTimeTag(int _timeTag) { timeTag = _timeTag; }

		public int GetBufSize() {
			// The fixed part is 28 bytes, counting the 4-byte length prefix, plus the member
			// record itself; for example, a 60-byte member record gives 88.
			int len = 0;
			len += 8;
			len += 4;
			len += guildMemberInfo.GetBufSize();
			len += 8;
			len += 4;
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += guildMemberInfo.GetBufSize();
			len += 8;
			len += 4;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			reqId = _buf.getLong();
			int guildMemberInfo_size = _buf.getInt();
			int where_guildMemberInfo = _buf.getCurPos();
			guildMemberInfo = new Common_GuildMemberInfo();
			guildMemberInfo.ReadUnzipBuf(_buf);
			// Jumps to the end that the length prefix gives rather than relying on how far the
			// member reader moved, so trailing bytes inside the member record are skipped and
			// cardId is read from the right place.
			_buf.setPosition(where_guildMemberInfo + guildMemberInfo_size);
			cardId = _buf.getLong();
			donateCount = _buf.getInt();
			timeTag = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(reqId);
			_buf.putInt(guildMemberInfo.GetBufSize());
			guildMemberInfo.PutUnzipBuf(_buf);
			_buf.putLong(cardId);
			_buf.putInt(donateCount);
			_buf.putInt(timeTag);
		}

		public byte[] makeFullPackage() {
			// Two extra bytes carry the main and sub order, both 0 here, ahead of the body, which
			// matches the total from GetFullPackBufSize.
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
