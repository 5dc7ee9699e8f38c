/*
 * Holds the custom room list items a search returned, with no paging fields. The body is a 16-bit
 * count followed by each room as a 4-byte length and its bytes. GetBufSize measures exactly that
 * so makeFullPackage can allocate it plus two bytes for main order 8 and sub order 20, and
 * ReadUnzipBuf reads the same sequence back.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p008_CustomGameOpt {
	/// <summary>
	/// Server answer 8/20 with the rooms a search found.
	/// </summary>
	public class ZALSALIO_008_020_RetSearchCustomRoom : _IALProtocolStructure {
		/// <summary>
		/// getRooms hands out this instance, so edits through it change what is serialized;
		/// setRooms swaps in the caller's list.
		/// </summary>
		private List<Common_CustomRoomListItem> rooms;

		public ZALSALIO_008_020_RetSearchCustomRoom() {
			rooms = new List<Common_CustomRoomListItem>();
		}

		public byte getMainOrder() { return 8; }
		public byte getSubOrder() { return 20; }
		public List<Common_CustomRoomListItem> getRooms() { return rooms; }
		public void setRooms(List<Common_CustomRoomListItem> _rooms) { rooms = _rooms; }
		public void addRooms(Common_CustomRoomListItem _rooms) { rooms.Add(_rooms); }

		/// <summary>
		/// Example: three rooms of 10 bytes each give 2 + 3 × (4 + 10) = 44 body bytes, and 46 for
		/// the full package.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 2;
			for(int i = 0; i < rooms.Count; ++i) {
				len += 4;
				len += rooms[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 2;
			for(int i = 0; i < rooms.Count; ++i) {
				len += 4;
				len += rooms[i].GetBufSize();
			}
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			short roomsArrLen = _buf.getShort();
			// Rooms are appended to any already in the list. After each room the position is reset
			// to the room's start plus its sent length, keeping the following length prefix
			// aligned.
			for(int i = 0; i < roomsArrLen; ++i) {
				Common_CustomRoomListItem tmp_rooms = new Common_CustomRoomListItem();
				int tmp_rooms_size = _buf.getInt();
				int where_rooms = _buf.getCurPos();
				tmp_rooms.ReadUnzipBuf(_buf);
				_buf.setPosition(where_rooms + tmp_rooms_size);
				rooms.Add(tmp_rooms);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			// The count is sent as a 16-bit short; the cast keeps only the low 16 bits of
			// rooms.Count.
			_buf.putShort((short)rooms.Count);
			for(int i = 0; i < rooms.Count; ++i) {
				_buf.putInt(rooms[i].GetBufSize());
				rooms[i].PutUnzipBuf(_buf);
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
