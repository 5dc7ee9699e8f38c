/*
 * Serializes the player's guild state: a nested guild record framed by its own 4-byte length, then
 * a sign flag byte and five 4-byte integers. A full package puts order bytes 14 and 1 in front.
 * The length frame lets the reader jump to the end of the guild record as the writer recorded it,
 * so the fields after it are found however many bytes Common_GuildInfo.ReadUnzipBuf itself
 * consumes. Every size method, the writer and the reader list the fields in the same order.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p014_GuildOp {
	/// <summary>
	/// Server answer 14/1 with the player's guild, sign and donation timers, post and join cooldown.
	/// </summary>
	public class ZALSALIO_014_001_RetPlayerGuildInfo : _IALProtocolStructure {
		private Common_GuildInfo guildInfo;
		private bool isSigned;
		private int nextSignRemainSec;
		private int lastGuildDonateLogTimeTag;
		private int nextDonateReqRemainSec;
		private int guildPost;
		private int joinGuildCD;

		public ZALSALIO_014_001_RetPlayerGuildInfo() {
			// guildInfo starts as an empty record so that GetBufSize and PutUnzipBuf can call into
			// it before any setter is used.
			guildInfo = new Common_GuildInfo();
			isSigned = false;
			nextSignRemainSec = 0;
			lastGuildDonateLogTimeTag = 0;
			nextDonateReqRemainSec = 0;
			guildPost = 0;
			joinGuildCD = 0;
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 1; }
		public Common_GuildInfo getGuildInfo() { return guildInfo; }
		public void setGuildInfo(Common_GuildInfo _guildInfo) { guildInfo = _guildInfo; }
		public bool getIsSigned() { return isSigned; }
		public void setIsSigned(bool _isSigned) { isSigned = _isSigned; }
		public int getNextSignRemainSec() { return nextSignRemainSec; }
		public void setNextSignRemainSec(int _nextSignRemainSec) { nextSignRemainSec = _nextSignRemainSec; }
		public int getLastGuildDonateLogTimeTag() { return lastGuildDonateLogTimeTag; }
		public void setLastGuildDonateLogTimeTag(int _lastGuildDonateLogTimeTag) { lastGuildDonateLogTimeTag = _lastGuildDonateLogTimeTag; }
		public int getNextDonateReqRemainSec() { return nextDonateReqRemainSec; }
		public void setNextDonateReqRemainSec(int _nextDonateReqRemainSec) { nextDonateReqRemainSec = _nextDonateReqRemainSec; }
		public int getGuildPost() { return guildPost; }
		public void setGuildPost(int _guildPost) { guildPost = _guildPost; }
		public int getJoinGuildCD() { return joinGuildCD; }
		public void setJoinGuildCD(int _joinGuildCD) { joinGuildCD = _joinGuildCD; }

		public int GetBufSize() {
			int len = 0;
			len += 4;
			// The body is 4 bytes for the length frame, the record's own size, 1 byte for the
			// flag, and 5 × 4 bytes for the integers. A 30-byte record gives 4 + 30 + 1 + 20 = 55
			// bytes, or 57 with the order bytes.
			len += guildInfo.GetBufSize();
			len += 1;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += guildInfo.GetBufSize();
			len += 1;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			// The frame length and the position right after it mark where the record ends. The
			// record is decoded into a fresh object, then the position is set to start plus length
			// before the flag is read.
			int guildInfo_size = _buf.getInt();
			int where_guildInfo = _buf.getCurPos();
			guildInfo = new Common_GuildInfo();
			guildInfo.ReadUnzipBuf(_buf);
			_buf.setPosition(where_guildInfo + guildInfo_size);
			// Any nonzero byte counts as signed, and the writer only ever emits 0 or 1.
			isSigned = _buf.get() != 0;
			nextSignRemainSec = _buf.getInt();
			lastGuildDonateLogTimeTag = _buf.getInt();
			nextDonateReqRemainSec = _buf.getInt();
			guildPost = _buf.getInt();
			joinGuildCD = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(guildInfo.GetBufSize());
			guildInfo.PutUnzipBuf(_buf);
			_buf.put(isSigned ? (byte)1 : (byte)0);
			_buf.putInt(nextSignRemainSec);
			_buf.putInt(lastGuildDonateLogTimeTag);
			_buf.putInt(nextDonateReqRemainSec);
			_buf.putInt(guildPost);
			_buf.putInt(joinGuildCD);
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
