/*
 * Shop refresh-icon notice with a four-byte shop id, an eight-byte count of remaining seconds and
 * a one-byte flag for showing the icon. These come in that order behind main order 5 and sub order
 * 21. The body is always 13 bytes and a full package 15.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p005_ShopOp {
	/// <summary>
	/// Server notice 5/21 that a shop's refresh icon is shown or hidden, with the seconds until its refresh.
	/// </summary>
	public class ZALSALIO_005_021_OnShopRefreshIconChged : _IALProtocolStructure {
		private int shopId;
		private long remainsec;
		private bool isShow;

		public ZALSALIO_005_021_OnShopRefreshIconChged() {
			shopId = 0;
			remainsec = 0;
			isShow = false;
		}

		public byte getMainOrder() { return 5; }
		public byte getSubOrder() { return 21; }
		public int getShopId() { return shopId; }
		public void setShopId(int _shopId) { shopId = _shopId; }
		public long getRemainsec() { return remainsec; }
		public void setRemainsec(long _remainsec) { remainsec = _remainsec; }
		public bool getIsShow() { return isShow; }
		public void setIsShow(bool _isShow) { isShow = _isShow; }

		/// <summary>
		/// 4 for the id, 8 for the seconds and 1 for the flag, giving 13.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 8;
			len += 1;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 8;
			len += 1;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			shopId = _buf.getInt();
			remainsec = _buf.getLong();
			// Any nonzero byte reads as true, so only 0 means hidden.
			isShow = _buf.get() != 0;
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(shopId);
			_buf.putLong(remainsec);
			// Writes exactly 1 or 0, so a round trip through this class keeps the flag as sent.
			_buf.put(isShow ? (byte)1 : (byte)0);
		}

		public byte[] makeFullPackage() {
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Writes the same 15 bytes into the caller's buffer; a null buffer is skipped with no
		/// error.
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
