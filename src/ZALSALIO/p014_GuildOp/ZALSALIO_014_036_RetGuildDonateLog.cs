/*
 * Carries one donation log entry framed by a 4-byte length: PutUnzipBuf writes the entry's
 * GetBufSize and then the entry. ReadUnzipBuf reads that length, lets a fresh entry read itself
 * and then moves past the framed bytes.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p014_GuildOp {
	/// <summary>
	/// Server notice 14/36 of a new donation log entry.
	/// </summary>
	public class ZALSALIO_014_036_RetGuildDonateLog : _IALProtocolStructure {
		private Common_GuildDonateInfo guildDonate;

		public ZALSALIO_014_036_RetGuildDonateLog() {
			guildDonate = new Common_GuildDonateInfo();
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 36; }
		public Common_GuildDonateInfo getGuildDonate() { return guildDonate; }
		/// <summary>
		/// Passing null makes every sizing and writing method throw, as they all call into the
		/// entry.
		/// </summary>
		public void setGuildDonate(Common_GuildDonateInfo _guildDonate) { guildDonate = _guildDonate; }

		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += guildDonate.GetBufSize();
			return len;
		}

		/// <summary>
		/// With a 16-byte entry: 2 + 4 + 16 = 22 bytes.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += guildDonate.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			int guildDonate_size = _buf.getInt();
			int where_guildDonate = _buf.getCurPos();
			guildDonate = new Common_GuildDonateInfo();
			guildDonate.ReadUnzipBuf(_buf);
			// The position is taken from the prefix, not from what the entry's reader used, so the
			// stream stays aligned after this message.
			_buf.setPosition(where_guildDonate + guildDonate_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(guildDonate.GetBufSize());
			guildDonate.PutUnzipBuf(_buf);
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
