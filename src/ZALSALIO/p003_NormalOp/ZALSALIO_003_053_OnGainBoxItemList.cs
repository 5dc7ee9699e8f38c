/*
 * Notice of the items gained from a box. The body is an eight-byte box id and a four-byte source,
 * then two lists. Each list is a two-byte count followed by entries that carry a four-byte size
 * and their own bytes. Items come before transforms on both the write and the read side. A full
 * package puts main order 3 and the value from getSubOrder in front.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p003_NormalOp {
	/// <summary>
	/// Server notice 3/53 of the items gained from opening a box, what the box came from, and the items they were turned into.
	/// </summary>
	public class ZALSALIO_003_053_OnGainBoxItemList : _IALProtocolStructure {
		private long boxId;
		private int getItemSource;
		private List<ZALSALIO_UniformItem> itemList;
		private List<ZALSALIO_UniformItemTranform> transformList;

		public ZALSALIO_003_053_OnGainBoxItemList() {
			boxId = 0;
			getItemSource = 0;
			itemList = new List<ZALSALIO_UniformItem>();
			transformList = new List<ZALSALIO_UniformItemTranform>();
		}

		public byte getMainOrder() { return 3; }
		// 53 is the grades update's (the registered dealer); the box items take 55, the number that
		// the player op's dealers leave free
		public byte getSubOrder() { return 55; }
		public long getBoxId() { return boxId; }
		public void setBoxId(long _boxId) { boxId = _boxId; }
		public int getGetItemSource() { return getItemSource; }
		public void setGetItemSource(int _getItemSource) { getItemSource = _getItemSource; }
		public List<ZALSALIO_UniformItem> getItemList() { return itemList; }
		public void setItemList(List<ZALSALIO_UniformItem> _itemList) { itemList = _itemList; }
		public void addItemList(ZALSALIO_UniformItem _itemList) { itemList.Add(_itemList); }
		public List<ZALSALIO_UniformItemTranform> getTransformList() { return transformList; }
		public void setTransformList(List<ZALSALIO_UniformItemTranform> _transformList) { transformList = _transformList; }
		public void addTransformList(ZALSALIO_UniformItemTranform _transformList) { transformList.Add(_transformList); }

		/// <summary>
		/// With both lists empty the body is 8 + 4 + 2 + 2 = 16 bytes, one 12-byte item raises it
		/// to 32, and GetFullPackBufSize adds 2 to either.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			len += 2;
			for(int i = 0; i < itemList.Count; ++i) {
				len += 4;
				len += itemList[i].GetBufSize();
			}
			len += 2;
			for(int i = 0; i < transformList.Count; ++i) {
				len += 4;
				len += transformList[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += 2;
			for(int i = 0; i < itemList.Count; ++i) {
				len += 4;
				len += itemList[i].GetBufSize();
			}
			len += 2;
			for(int i = 0; i < transformList.Count; ++i) {
				len += 4;
				len += transformList[i].GetBufSize();
			}
			return len;
		}

		/// <summary>
		/// Reading sets the scalar fields in place and appends to both lists without clearing them,
		/// so each object should be read only once; a count of zero or less skips its list.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			boxId = _buf.getLong();
			getItemSource = _buf.getInt();
			short itemListArrLen = _buf.getShort();
			for(int i = 0; i < itemListArrLen; ++i) {
				ZALSALIO_UniformItem tmp_itemList = new ZALSALIO_UniformItem();
				int tmp_itemList_size = _buf.getInt();
				int where_itemList = _buf.getCurPos();
				tmp_itemList.ReadUnzipBuf(_buf);
				// Moving to the recorded start plus the declared size keeps the cursor aligned for
				// the next entry, even if an entry parses fewer bytes than were sent.
				_buf.setPosition(where_itemList + tmp_itemList_size);
				itemList.Add(tmp_itemList);
			}
			short transformListArrLen = _buf.getShort();
			for(int i = 0; i < transformListArrLen; ++i) {
				ZALSALIO_UniformItemTranform tmp_transformList = new ZALSALIO_UniformItemTranform();
				int tmp_transformList_size = _buf.getInt();
				int where_transformList = _buf.getCurPos();
				tmp_transformList.ReadUnzipBuf(_buf);
				// The same realignment for transforms; after the last one the cursor sits at the
				// end of the body.
				_buf.setPosition(where_transformList + tmp_transformList_size);
				transformList.Add(tmp_transformList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(boxId);
			_buf.putInt(getItemSource);
			// Both counts go out as shorts, so each list must hold at most 32767 entries.
			_buf.putShort((short)itemList.Count);
			for(int i = 0; i < itemList.Count; ++i) {
				// The prefix is the entry's current GetBufSize, which must match the bytes its
				// PutUnzipBuf writes, or the reader's skip lands in the wrong place.
				_buf.putInt(itemList[i].GetBufSize());
				itemList[i].PutUnzipBuf(_buf);
			}
			_buf.putShort((short)transformList.Count);
			for(int i = 0; i < transformList.Count; ++i) {
				_buf.putInt(transformList[i].GetBufSize());
				transformList[i].PutUnzipBuf(_buf);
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
