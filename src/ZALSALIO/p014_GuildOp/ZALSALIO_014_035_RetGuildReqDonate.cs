/*
 * Carries one donation-request entry, written as a 4-byte size and then the entry's own bytes.
 * Reading uses that size to place the cursor after the entry. The package methods wrap the body
 * with or without order bytes 14 and 35.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p014_GuildOp {
	/// <summary>
	/// Server notice 14/35 of a new or changed donation request.
	/// </summary>
	public class ZALSALIO_014_035_RetGuildReqDonate : _IALProtocolStructure {
		private Common_GuildReqDonateInfo guildReqDonate;

		public ZALSALIO_014_035_RetGuildReqDonate() {
			guildReqDonate = new Common_GuildReqDonateInfo();
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 35; }
		public Common_GuildReqDonateInfo getGuildReqDonate() { return guildReqDonate; }
		public void setGuildReqDonate(Common_GuildReqDonateInfo _guildReqDonate) { guildReqDonate = _guildReqDonate; }

		/// <summary>
		/// For an entry of 20 bytes the body is 4 + 20 = 24 bytes, and the full package is 26.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += guildReqDonate.GetBufSize();
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += guildReqDonate.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			int guildReqDonate_size = _buf.getInt();
			int where_guildReqDonate = _buf.getCurPos();
			// Reading builds a new entry instead of filling the old one, so an object got earlier
			// from getGuildReqDonate keeps its old data.
			guildReqDonate = new Common_GuildReqDonateInfo();
			guildReqDonate.ReadUnzipBuf(_buf);
			// Skips to the end the size prefix gives, so any trailing bytes of the entry that its
			// reader left unread are passed over.
			_buf.setPosition(where_guildReqDonate + guildReqDonate_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(guildReqDonate.GetBufSize());
			guildReqDonate.PutUnzipBuf(_buf);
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
