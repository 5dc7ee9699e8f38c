/*
 * Holds one buff's id, add time, remaining time and layer count, and serializes them in that
 * order. The size methods, PutUnzipBuf and ReadUnzipBuf agree on three longs followed by an int,
 * and the package methods wrap them.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One player buff, a fixed 28-byte body.
	/// </summary>
	public class ZALSALIO_BuffInfo : _IALProtocolStructure {
		private long buffId;
		private long addTimeMs;
		private long leftTimeMs;
		private int layer;

		public ZALSALIO_BuffInfo() {
			buffId = 0;
			addTimeMs = 0;
			leftTimeMs = 0;
			layer = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getBuffId() { return buffId; }
		public void setBuffId(long _buffId) { buffId = _buffId; }
		public long getAddTimeMs() { return addTimeMs; }
		public void setAddTimeMs(long _addTimeMs) { addTimeMs = _addTimeMs; }
		public long getLeftTimeMs() { return leftTimeMs; }
		public void setLeftTimeMs(long _leftTimeMs) { leftTimeMs = _leftTimeMs; }
		public int getLayer() { return layer; }
		public void setLayer(int _layer) { layer = _layer; }

		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 8;
			len += 8;
			len += 4;
			return len;
		}

		/// <summary>
		/// With the two order bytes, a full package is 2 + 28 = 30 bytes.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 8;
			len += 8;
			len += 4;
			return len;
		}

		/// <summary>
		/// Each read advances the buffer cursor, so the three longs and then the int must be taken
		/// in exactly the written order.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			buffId = _buf.getLong();
			addTimeMs = _buf.getLong();
			leftTimeMs = _buf.getLong();
			layer = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(buffId);
			_buf.putLong(addTimeMs);
			_buf.putLong(leftTimeMs);
			_buf.putInt(layer);
		}

		/// <summary>
		/// The allocation here equals GetFullPackBufSize, because the body is GetBufSize bytes and
		/// the main and sub order take one byte each.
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

		/// <summary>
		/// Wraps the raw bytes and reads the body from its start, with no order bytes expected.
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
