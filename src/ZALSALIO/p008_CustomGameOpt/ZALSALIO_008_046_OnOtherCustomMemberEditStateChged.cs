/*
 * Carries a member uid and whether that member is editing, as a fixed 9-byte body: an 8-byte long,
 * then one byte for the flag. makeFullPackage writes main order 8 and sub order 46 first, and
 * makePackage and readPackage handle the body alone.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p008_CustomGameOpt {
	/// <summary>
	/// Server notice 8/46 that a room member started or stopped editing the lineup.
	/// </summary>
	public class ZALSALIO_008_046_OnOtherCustomMemberEditStateChged : _IALProtocolStructure {
		private long uid;
		private bool isEditing;

		public ZALSALIO_008_046_OnOtherCustomMemberEditStateChged() {
			uid = 0;
			isEditing = false;
		}

		public byte getMainOrder() { return 8; }
		public byte getSubOrder() { return 46; }
		public long getUid() { return uid; }
		public void setUid(long _uid) { uid = _uid; }
		public bool getIsEditing() { return isEditing; }
		public void setIsEditing(bool _isEditing) { isEditing = _isEditing; }

		/// <summary>
		/// 8 + 1 = 9 body bytes, and GetFullPackBufSize gives 11.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 1;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 1;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			uid = _buf.getLong();
			// Any nonzero byte is taken as editing, while PutUnzipBuf only ever writes 1 or 0.
			isEditing = _buf.get() != 0;
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(uid);
			_buf.put(isEditing ? (byte)1 : (byte)0);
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
