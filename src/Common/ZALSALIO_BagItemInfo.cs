/*
 * Holds one bag entry and serializes it as a fixed run of two longs and an int. PutUnzipBuf and
 * ReadUnzipBuf handle itemId, itemCount and lastGetTimeS in the same order, and the package
 * methods wrap PutUnzipBuf with a buffer sized by GetBufSize.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One bag item: id, count and the last time one was gained, in seconds.
	/// </summary>
	public class ZALSALIO_BagItemInfo : _IALProtocolStructure {
		private long itemId;
		private long itemCount;
		private int lastGetTimeS;

		public ZALSALIO_BagItemInfo() {
			itemId = 0;
			itemCount = 0;
			lastGetTimeS = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getItemId() { return itemId; }
		public void setItemId(long _itemId) { itemId = _itemId; }
		public long getItemCount() { return itemCount; }
		public void setItemCount(long _itemCount) { itemCount = _itemCount; }
		public int getLastGetTimeS() { return lastGetTimeS; }
		public void setLastGetTimeS(int _lastGetTimeS) { lastGetTimeS = _lastGetTimeS; }

		/// <summary>
		/// The size is fixed, 8 + 8 + 4 = 20 bytes, and it does not depend on field values.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 8;
			len += 4;
			return len;
		}

		/// <summary>
		/// This adds the two order bytes to the body: 2 + 20 = 22.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 8;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			itemId = _buf.getLong();
			itemCount = _buf.getLong();
			lastGetTimeS = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(itemId);
			_buf.putLong(itemCount);
			_buf.putInt(lastGetTimeS);
		}

		/// <summary>
		/// The two order bytes, both 0 here, are written ahead of the body, so the allocation is
		/// GetBufSize() + 2 and equals GetFullPackBufSize.
		/// </summary>
		public byte[] makeFullPackage() {
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Writing starts at the caller's current position, and a null buffer is ignored without
		/// any error.
		/// </summary>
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
