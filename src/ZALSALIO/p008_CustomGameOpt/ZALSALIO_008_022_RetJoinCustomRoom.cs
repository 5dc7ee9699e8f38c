/*
 * Carries an error code and a room id as a fixed 12-byte body: a 4-byte int, then an 8-byte long.
 * makeFullPackage writes main order 8 and sub order 22 before the body, for 14 bytes in all.
 * makePackage and readPackage deal with the body alone.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p008_CustomGameOpt {
	/// <summary>
	/// Server answer 8/22 to joining a room; errCode 0 is success.
	/// </summary>
	public class ZALSALIO_008_022_RetJoinCustomRoom : _IALProtocolStructure {
		private int errCode;
		private long roomId;

		public ZALSALIO_008_022_RetJoinCustomRoom() {
			errCode = 0;
			roomId = 0;
		}

		public byte getMainOrder() { return 8; }
		public byte getSubOrder() { return 22; }
		public int getErrCode() { return errCode; }
		public void setErrCode(int _errCode) { errCode = _errCode; }
		public long getRoomId() { return roomId; }
		public void setRoomId(long _roomId) { roomId = _roomId; }

		/// <summary>
		/// 4 for errCode plus 8 for roomId gives 12; nothing here varies in size.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 8;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 8;
			return len;
		}

		/// <summary>
		/// errCode must be read before roomId, because fields carry no tags and only their position
		/// identifies them.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errCode = _buf.getInt();
			roomId = _buf.getLong();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errCode);
			_buf.putLong(roomId);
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
