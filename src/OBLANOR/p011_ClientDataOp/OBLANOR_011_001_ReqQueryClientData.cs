/*
 * Carries one int, the index, for request 11/1. The body is 4 bytes and the full package is 6:
 * main order 11, sub order 1, then the index. Reading and writing use the same single int.
 */
using ALBasicProtocolPack;
using Common;

namespace OBLANOR.p011_ClientDataOp {
	/// <summary>
	/// Client request 11/1 for the client data saved at an index.
	/// </summary>
	public class OBLANOR_011_001_ReqQueryClientData : _IALProtocolStructure {
		/// <summary>
		/// Stays 0 until setIndex is called, so a package built without it asks for index 0.
		/// </summary>
		private int index;

		public OBLANOR_011_001_ReqQueryClientData() {
			index = 0;
		}

		public byte getMainOrder() { return 11; }
		public byte getSubOrder() { return 1; }
		public int getIndex() { return index; }
		public void setIndex(int _index) { index = _index; }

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
			index = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(index);
		}

		public byte[] makeFullPackage() {
			// 4 + 2 = 6 bytes.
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
		/// Expects the body only, starting with the four bytes of the index.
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
