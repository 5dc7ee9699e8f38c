/*
 * Carries a long version number and an int tutorial point id for report 1/4. The body is 8 + 4 =
 * 12 bytes, and the full package adds the two order bytes for 14. Fields go out and come back in
 * the same order, version first.
 */
using ALBasicProtocolPack;
using Common;

namespace OBLANOR.p001_BasicOp {
	/// <summary>
	/// Client report 1/4 of a tutorial point reached, with the resource version.
	/// </summary>
	public class OBLANOR_001_004_ReqTutorialDataBuriedPoint : _IALProtocolStructure {
		private long remoteVersionNum;
		private int buriedPointID;

		public OBLANOR_001_004_ReqTutorialDataBuriedPoint() {
			remoteVersionNum = 0;
			buriedPointID = 0;
		}

		public byte getMainOrder() { return 1; }
		public byte getSubOrder() { return 4; }
		public long getRemoteVersionNum() { return remoteVersionNum; }
		public void setRemoteVersionNum(long _remoteVersionNum) { remoteVersionNum = _remoteVersionNum; }
		public int getBuriedPointID() { return buriedPointID; }
		public void setBuriedPointID(int _buriedPointID) { buriedPointID = _buriedPointID; }

		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			return len;
		}

		/// <summary>
		/// Reads the long and then the int, matching PutUnzipBuf; any other order would mix up the
		/// bytes of the two fields.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			remoteVersionNum = _buf.getLong();
			buriedPointID = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(remoteVersionNum);
			_buf.putInt(buriedPointID);
		}

		public byte[] makeFullPackage() {
			// 12 + 2 = 14 bytes: main order 1, sub order 4, then the body.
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

		/// <summary>
		/// Body only, 12 bytes, with no order bytes in front.
		/// </summary>
		public byte[] makePackage() {
			int len = GetBufSize();
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// The bytes given must start at the body, not at the order bytes, since ReadUnzipBuf is
		/// called right away with nothing skipped.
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
