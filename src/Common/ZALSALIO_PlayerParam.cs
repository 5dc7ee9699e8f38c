/*
 * Carries one indexed parameter value, an int index and a long value, and serializes it through an
 * ALProtocolBuf. The body is always 12 bytes, and the full package is always 14.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One numbered player parameter.
	/// </summary>
	public class ZALSALIO_PlayerParam : _IALProtocolStructure {
		private int paramIndex;
		private long value;

		public ZALSALIO_PlayerParam() {
			paramIndex = 0;
			value = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public int getParamIndex() { return paramIndex; }
		public void setParamIndex(int _paramIndex) { paramIndex = _paramIndex; }
		public long getValue() { return value; }
		public void setValue(long _value) { value = _value; }

		/// <summary>
		/// 4 for paramIndex plus 8 for value.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 8;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 8;
			return len;
		}

		/// <summary>
		/// The index comes first on the wire, matching PutUnzipBuf. Swapping the order would read
		/// the index from the value's bytes.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			paramIndex = _buf.getInt();
			value = _buf.getLong();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(paramIndex);
			_buf.putLong(value);
		}

		/// <summary>
		/// Allocates 12 + 2 = 14 bytes: two zero bytes from getMainOrder and getSubOrder, then the
		/// body.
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

		/// <summary>
		/// Returns only the 12-byte body, which readPackage reads back.
		/// </summary>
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
