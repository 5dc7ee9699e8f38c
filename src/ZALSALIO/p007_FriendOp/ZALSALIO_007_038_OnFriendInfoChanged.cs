/*
 * Wraps one ZALSALIO_007_001_Inner_FriendListItem in a length-prefixed body: a 4-byte size, then
 * the item's own bytes. GetBufSize adds those 4 bytes to the item's size, PutUnzipBuf writes the
 * size it measures right before the item, and ReadUnzipBuf uses the sent size to land just past
 * the item. makeFullPackage puts main order 7 and sub order 38 in front.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p007_FriendOp {
	/// <summary>
	/// Server notice 7/38 of a friend's changed entry.
	/// </summary>
	public class ZALSALIO_007_038_OnFriendInfoChanged : _IALProtocolStructure {
		/// <summary>
		/// Must not be null when measuring or writing, because GetBufSize and PutUnzipBuf call into
		/// it directly.
		/// </summary>
		private ZALSALIO_007_001_Inner_FriendListItem info;

		public ZALSALIO_007_038_OnFriendInfoChanged() {
			info = new ZALSALIO_007_001_Inner_FriendListItem();
		}

		public byte getMainOrder() { return 7; }
		public byte getSubOrder() { return 38; }
		public ZALSALIO_007_001_Inner_FriendListItem getInfo() { return info; }
		public void setInfo(ZALSALIO_007_001_Inner_FriendListItem _info) { info = _info; }

		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += info.GetBufSize();
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += info.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			int info_size = _buf.getInt();
			int where_info = _buf.getCurPos();
			// A fresh instance replaces the field, so an object obtained earlier from getInfo
			// keeps its old values. The position is then moved to the item's start plus the sent
			// size, which keeps the reader aligned with the writer's length.
			info = new ZALSALIO_007_001_Inner_FriendListItem();
			info.ReadUnzipBuf(_buf);
			_buf.setPosition(where_info + info_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(info.GetBufSize());
			info.PutUnzipBuf(_buf);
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
