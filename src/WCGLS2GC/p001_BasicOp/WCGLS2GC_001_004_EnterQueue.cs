/*
 * Wire form of login server message 1/4, which has an empty body. Every body method writes or
 * reads nothing. A full package is exactly two bytes: main order 1, then sub order 4.
 */
using ALBasicProtocolPack;
using Common;

namespace WCGLS2GC.p001_BasicOp {
	/// <summary>
	/// Login server notice 1/4 that the player has entered the login queue. It carries no body.
	/// </summary>
	public class WCGLS2GC_001_004_EnterQueue : _IALProtocolStructure {
		public WCGLS2GC_001_004_EnterQueue() {
		}

		public byte getMainOrder() { return 1; }
		public byte getSubOrder() { return 4; }

		public int GetBufSize() {
			int len = 0;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
		}

		/// <summary>
		/// Allocates 0 + 2 bytes and fills them with the two order bytes.
		/// </summary>
		public byte[] makeFullPackage() {
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// A null buffer is ignored. Otherwise only the two order bytes are appended.
		/// </summary>
		public void makeFullPackage(ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
				return;
			}
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		/// <summary>
		/// Allocates and returns a zero-length body.
		/// </summary>
		public byte[] makePackage() {
			int len = GetBufSize();
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Wraps the bytes but reads none, so any content is ignored.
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
