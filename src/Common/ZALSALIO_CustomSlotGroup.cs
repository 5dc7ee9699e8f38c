/*
 * Holds a list of custom room slots and serializes it as a two-byte count followed by each slot
 * with its own four-byte length prefix. ReadUnzipBuf uses each prefix to land on the next slot,
 * and the size methods add the same prefix per element, so all three walk the list the same way.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// The slots of one side of a custom room.
	/// </summary>
	public class ZALSALIO_CustomSlotGroup : _IALProtocolStructure {
		private List<ZALSALIO_CustomRoomSlot> slots;

		public ZALSALIO_CustomSlotGroup() {
			slots = new List<ZALSALIO_CustomRoomSlot>();
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public List<ZALSALIO_CustomRoomSlot> getSlots() { return slots; }
		public void setSlots(List<ZALSALIO_CustomRoomSlot> _slots) { slots = _slots; }
		public void addSlots(ZALSALIO_CustomRoomSlot _slots) { slots.Add(_slots); }

		/// <summary>
		/// For example, two slots with bodies of 100 and 120 bytes give 2 + (4 + 100) + (4 + 120) =
		/// 230.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 2;
			for(int i = 0; i < slots.Count; ++i) {
				len += 4;
				len += slots[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 2;
			for(int i = 0; i < slots.Count; ++i) {
				len += 4;
				len += slots[i].GetBufSize();
			}
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			// The count is a signed short, and zero yields no reads, leaving the list as it is.
			short slotsArrLen = _buf.getShort();
			for(int i = 0; i < slotsArrLen; ++i) {
				ZALSALIO_CustomRoomSlot tmp_slots = new ZALSALIO_CustomRoomSlot();
				int tmp_slots_size = _buf.getInt();
				int where_slots = _buf.getCurPos();
				tmp_slots.ReadUnzipBuf(_buf);
				// This jumps past the slot using its prefix so that the next slot's prefix is read
				// from the right offset.
				_buf.setPosition(where_slots + tmp_slots_size);
				slots.Add(tmp_slots);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			// The count is stored in two bytes, so a list must stay at or below short.MaxValue
			// entries for the reader to see the same number.
			_buf.putShort((short)slots.Count);
			for(int i = 0; i < slots.Count; ++i) {
				_buf.putInt(slots[i].GetBufSize());
				slots[i].PutUnzipBuf(_buf);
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
