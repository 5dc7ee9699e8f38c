/*
 * Holds one page of custom room list items together with the type, current page and total page it
 * belongs to. The body is three 4-byte ints in that order, a 16-bit room count, then each room as
 * a 4-byte length and its bytes. PutUnzipBuf and ReadUnzipBuf must keep that order in step.
 * GetBufSize measures the body so makeFullPackage can allocate it plus two bytes for main order 8
 * and sub order 18.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p008_CustomGameOpt {
	/// <summary>
	/// Server answer 8/18 with one page of custom rooms of a match type.
	/// </summary>
	public class ZALSALIO_008_018_RetCustomRoomList : _IALProtocolStructure {
		private int type;
		private int curPage;
		private int totalPage;
		/// <summary>
		/// getRooms returns this list itself, and ReadUnzipBuf appends to it rather than replacing
		/// it.
		/// </summary>
		private List<Common_CustomRoomListItem> rooms;

		public ZALSALIO_008_018_RetCustomRoomList() {
			type = 0;
			curPage = 0;
			totalPage = 0;
			rooms = new List<Common_CustomRoomListItem>();
		}

		public byte getMainOrder() { return 8; }
		public byte getSubOrder() { return 18; }
		public int getType() { return type; }
		public void setType(int _type) { type = _type; }
		public int getCurPage() { return curPage; }
		public void setCurPage(int _curPage) { curPage = _curPage; }
		public int getTotalPage() { return totalPage; }
		public void setTotalPage(int _totalPage) { totalPage = _totalPage; }
		public List<Common_CustomRoomListItem> getRooms() { return rooms; }
		public void setRooms(List<Common_CustomRoomListItem> _rooms) { rooms = _rooms; }
		public void addRooms(Common_CustomRoomListItem _rooms) { rooms.Add(_rooms); }

		/// <summary>
		/// Example: 4 + 4 + 4 + 2 = 14 fixed bytes. With two rooms of 25 bytes each, the body is 14
		/// + 2 × (4 + 25) = 72, and the full package is 74.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 4;
			len += 4;
			len += 2;
			for(int i = 0; i < rooms.Count; ++i) {
				len += 4;
				len += rooms[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 4;
			len += 4;
			len += 2;
			for(int i = 0; i < rooms.Count; ++i) {
				len += 4;
				len += rooms[i].GetBufSize();
			}
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			type = _buf.getInt();
			curPage = _buf.getInt();
			totalPage = _buf.getInt();
			short roomsArrLen = _buf.getShort();
			// A count read as negative makes the loop run zero times. Each room's end is taken
			// from its sent length, not from what the room reader consumed, so the next length
			// prefix is read at the writer's offset.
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
			_buf.putInt(type);
			_buf.putInt(curPage);
			_buf.putInt(totalPage);
			// The count travels as a 16-bit short; the cast keeps only the low 16 bits of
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
