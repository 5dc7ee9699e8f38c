/*
 * Pairs a donor uid with a donated count and serializes them as a fixed 12-byte body, an 8-byte
 * long and then a 4-byte int. A full package adds the two order bytes, for 14.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// How many cards one member donated to a request.
	/// </summary>
	public class Common_GuildReqDonateCountInfo : _IALProtocolStructure {
		private long donateUid;
		private int donateCount;

		public Common_GuildReqDonateCountInfo() {
			donateUid = 0;
			donateCount = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getDonateUid() { return donateUid; }
		public void setDonateUid(long _donateUid) { donateUid = _donateUid; }
		public int getDonateCount() { return donateCount; }
		public void setDonateCount(int _donateCount) { donateCount = _donateCount; }

		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			// The list reader in Common_GuildReqDonateInfo moves past this record using its own
			// length prefix, so extra trailing bytes after these two fields do not misalign that
			// reader.
			donateUid = _buf.getLong();
			donateCount = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(donateUid);
			_buf.putInt(donateCount);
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
		/// Reads from the first byte of the array, so pass a body from makePackage, not an array
		/// from makeFullPackage, whose first two bytes are the order bytes.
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
