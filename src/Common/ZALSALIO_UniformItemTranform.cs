/*
 * Carries one item change as three longs, fromId, toId and toNum, in a fixed 24-byte body written
 * and read in that order. makeFullPackage allocates 24 + 2 bytes and writes the main and sub order
 * bytes, both 0, before the body. makePackage returns the 24 bytes alone, and readPackage decodes
 * such a body from a byte array or from a buffer's current position.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// An item turned into another: the item it was, the new item and its number.
	/// </summary>
	public class ZALSALIO_UniformItemTranform : _IALProtocolStructure {
		private long fromId;
		private long toId;
		private long toNum;

		public ZALSALIO_UniformItemTranform() {
			fromId = 0;
			toId = 0;
			toNum = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getFromId() { return fromId; }
		public void setFromId(long _fromId) { fromId = _fromId; }
		public long getToId() { return toId; }
		public void setToId(long _toId) { toId = _toId; }
		public long getToNum() { return toNum; }
		public void setToNum(long _toNum) { toNum = _toNum; }

		/// <summary>
		/// Three 8-byte fields give 8 + 8 + 8 = 24.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 8;
			len += 8;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 8;
			len += 8;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			fromId = _buf.getLong();
			toId = _buf.getLong();
			toNum = _buf.getLong();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(fromId);
			_buf.putLong(toId);
			_buf.putLong(toNum);
		}

		/// <summary>
		/// The allocation is exact, so any field added to PutUnzipBuf must also be counted in
		/// GetBufSize.
		/// </summary>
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
