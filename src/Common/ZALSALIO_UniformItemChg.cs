/*
 * Carries an item gain as uniform id (8 bytes), count (4 bytes) and srcCount (8 bytes), a fixed
 * 20-byte body. The field order is long, int, long on both write and read, so the int sits between
 * the longs and the order cannot change on one side only. makeFullPackage puts the two 0 order
 * bytes first for 22 bytes, and the read methods expect the body alone.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// An item gained, with the count before bonuses.
	/// </summary>
	public class ZALSALIO_UniformItemChg : _IALProtocolStructure {
		private long uniformId;
		private int count;
		/// <summary>
		/// count is an int on the wire but srcCount is a long, so srcCount can hold values that
		/// count cannot.
		/// </summary>
		private long srcCount;

		public ZALSALIO_UniformItemChg() {
			uniformId = 0;
			count = 0;
			srcCount = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getUniformId() { return uniformId; }
		public void setUniformId(long _uniformId) { uniformId = _uniformId; }
		public int getCount() { return count; }
		public void setCount(int _count) { count = _count; }
		public long getSrcCount() { return srcCount; }
		public void setSrcCount(long _srcCount) { srcCount = _srcCount; }

		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			len += 8;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += 8;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			uniformId = _buf.getLong();
			count = _buf.getInt();
			srcCount = _buf.getLong();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(uniformId);
			_buf.putInt(count);
			_buf.putLong(srcCount);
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
			// A null target buffer leaves everything untouched.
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
