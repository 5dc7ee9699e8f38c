/*
 * Records one shop goods entry as two longs and three ints, and serializes them through an
 * ALProtocolBuf. PutUnzipBuf and ReadUnzipBuf share one field order. The body is a constant 28
 * bytes, which GetBufSize returns without reading any field.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One goods entry of a shop.
	/// </summary>
	public class ZALSALIO_PlayerGoodsInfo : _IALProtocolStructure {
		private long sId;
		private long goodsId;
		private int shopType;
		private int tabId;
		private int buyTimes;

		public ZALSALIO_PlayerGoodsInfo() {
			sId = 0;
			goodsId = 0;
			shopType = 0;
			tabId = 0;
			buyTimes = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getSId() { return sId; }
		public void setSId(long _sId) { sId = _sId; }
		public long getGoodsId() { return goodsId; }
		public void setGoodsId(long _goodsId) { goodsId = _goodsId; }
		public int getShopType() { return shopType; }
		public void setShopType(int _shopType) { shopType = _shopType; }
		public int getTabId() { return tabId; }
		public void setTabId(int _tabId) { tabId = _tabId; }
		public int getBuyTimes() { return buyTimes; }
		public void setBuyTimes(int _buyTimes) { buyTimes = _buyTimes; }

		/// <summary>
		/// sId takes 8 and goodsId 8, and shopType, tabId and buyTimes take 4 each, for 28 in all.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// 28 + 2 = 30, the size that makeFullPackage allocates.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// Reads in the exact order PutUnzipBuf writes. Reordering only one side would, for
		/// example, put goodsId's bytes into sId.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			sId = _buf.getLong();
			goodsId = _buf.getLong();
			shopType = _buf.getInt();
			tabId = _buf.getInt();
			buyTimes = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(sId);
			_buf.putLong(goodsId);
			_buf.putInt(shopType);
			_buf.putInt(tabId);
			_buf.putInt(buyTimes);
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
		/// Puts two zero bytes and then the body into the given buffer; a null buffer is ignored.
		/// </summary>
		public void makeFullPackage(ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
				return;
			}
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		/// <summary>
		/// Produces only the 28-byte body, with no leading order bytes.
		/// </summary>
		public byte[] makePackage() {
			int len = GetBufSize();
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Reads a body-only array such as the one makePackage returns.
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
