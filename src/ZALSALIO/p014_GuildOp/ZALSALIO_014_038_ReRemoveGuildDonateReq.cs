/*
 * Carries two 64-bit ids, guildId then reqId, as a fixed 16-byte body; the full package puts order
 * bytes 14 and 38 in front, for 18 bytes. Reading and writing must keep the same field order.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p014_GuildOp {
	/// <summary>
	/// Server notice 14/38 that a donation request of a guild was removed.
	/// </summary>
	public class ZALSALIO_014_038_ReRemoveGuildDonateReq : _IALProtocolStructure {
		private long guildId;
		private long reqId;

		public ZALSALIO_014_038_ReRemoveGuildDonateReq() {
			guildId = 0;
			reqId = 0;
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 38; }
		public long getGuildId() { return guildId; }
		public void setGuildId(long _guildId) { guildId = _guildId; }
		public long getReqId() { return reqId; }
		public void setReqId(long _reqId) { reqId = _reqId; }

		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 8;
			return len;
		}

		/// <summary>
		/// 2 + 8 + 8 = 18, the same length makeFullPackage allocates.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 8;
			return len;
		}

		/// <summary>
		/// Reads guildId first; bytes written with the ids swapped would silently give each field
		/// the other's value.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			guildId = _buf.getLong();
			reqId = _buf.getLong();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(guildId);
			_buf.putLong(reqId);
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
		/// The array must start with guildId, as from makePackage; bytes from makeFullPackage would
		/// shift both ids by two bytes.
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
