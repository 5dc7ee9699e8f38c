/*
 * Carries one player's uid, name, icon and ready flag and moves them into and out of the protocol
 * buffer layout. Every size, write and read method walks the same fields in the same order: uid as
 * a long, name as a protocol string, icon as a long, then one ready byte. makeFullPackage and
 * makePackage size a buffer with GetBufSize and fill it through PutUnzipBuf, while both
 * readPackage overloads decode through ReadUnzipBuf.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One player on the equitable arena confirm screen.
	/// </summary>
	public class ZALSALIO_AreanConfirmPlayerInfo : _IALProtocolStructure {
		private long uid;
		private string name;
		private long icon;
		private bool isReady;

		public ZALSALIO_AreanConfirmPlayerInfo() {
			uid = 0;
			name = string.Empty;
			icon = 0;
			isReady = false;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getUid() { return uid; }
		public void setUid(long _uid) { uid = _uid; }
		public string getName() { return name; }
		public void setName(string _name) { name = _name; }
		public long getIcon() { return icon; }
		public void setIcon(long _icon) { icon = _icon; }
		public bool getIsReady() { return isReady; }
		public void setIsReady(bool _isReady) { isReady = _isReady; }

		/// <summary>
		/// The body is 17 fixed bytes (8 + 8 + 1) plus whatever the name string takes, and the
		/// terms must stay in PutUnzipBuf's order.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(name);
			len += 8;
			len += 1;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(name);
			len += 8;
			len += 1;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			uid = _buf.getLong();
			name = _buf.getString();
			icon = _buf.getLong();
			// Any nonzero byte reads as ready, while the writer below only ever emits 1 or 0.
			isReady = _buf.get() != 0;
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(uid);
			_buf.putString(name);
			_buf.putLong(icon);
			_buf.put(isReady ? (byte)1 : (byte)0);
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

		/// <summary>
		/// Only the body is decoded here, so a buffer built by makeFullPackage needs its two order
		/// bytes skipped first.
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
