/*
 * Writes a list of ZALSALIO_UniformItem entries as a 2-byte count followed, for each item, by a
 * 4-byte length and the item's body, and reads that form back. The per-item length lets the reader
 * step to the next entry by position rather than by what the item read, so an entry longer than
 * the known fields is skipped over. Sizes follow the list: two items give 2 + 2 × (4 + 12) = 34
 * body bytes, or 36 with the order bytes.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// The items attached to a mail.
	/// </summary>
	public class ZALSALIO_UniformPack : _IALProtocolStructure {
		private List<ZALSALIO_UniformItem> items;

		public ZALSALIO_UniformPack() {
			items = new List<ZALSALIO_UniformItem>();
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public List<ZALSALIO_UniformItem> getItems() { return items; }
		public void setItems(List<ZALSALIO_UniformItem> _items) { items = _items; }
		public void addItems(ZALSALIO_UniformItem _items) { items.Add(_items); }

		public int GetBufSize() {
			int len = 0;
			len += 2;
			for(int i = 0; i < items.Count; ++i) {
				len += 4;
				len += items[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 2;
			for(int i = 0; i < items.Count; ++i) {
				len += 4;
				len += items[i].GetBufSize();
			}
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			// Read items are appended to the list already held and nothing is cleared first, so
			// reading into a used instance keeps its earlier items.
			short itemsArrLen = _buf.getShort();
			for(int i = 0; i < itemsArrLen; ++i) {
				ZALSALIO_UniformItem tmp_items = new ZALSALIO_UniformItem();
				int tmp_items_size = _buf.getInt();
				int where_items = _buf.getCurPos();
				tmp_items.ReadUnzipBuf(_buf);
				// Jumps to the recorded end of the entry, however much the item itself consumed.
				_buf.setPosition(where_items + tmp_items_size);
				items.Add(tmp_items);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putShort((short)items.Count);
			for(int i = 0; i < items.Count; ++i) {
				_buf.putInt(items[i].GetBufSize());
				items[i].PutUnzipBuf(_buf);
			}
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
