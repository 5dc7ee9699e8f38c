/*
 * Carries one int result code from the login server to the client in a fixed binary layout. A full
 * package writes main order 1 and sub order 6 first, then the four-byte code as the whole body.
 * The readPackage overloads read only the body, so a caller must take off the order bytes before
 * calling them.
 */
using ALBasicProtocolPack;
using Common;

namespace WCGLS2GC.p001_BasicOp {
	/// <summary>
	/// Login server answer 1/6 to an entered serial code; errCode 0 is success.
	/// </summary>
	public class WCGLS2GC_001_006_RetEnterSNCode : _IALProtocolStructure {
		private int errCode;

		public WCGLS2GC_001_006_RetEnterSNCode() {
			errCode = 0;
		}

		public byte getMainOrder() { return 1; }
		public byte getSubOrder() { return 6; }
		public int getErrCode() { return errCode; }
		public void setErrCode(int _errCode) { errCode = _errCode; }

		/// <summary>
		/// The body is always 4 bytes, and GetFullPackBufSize adds the two order bytes to make 6.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errCode = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errCode);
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
