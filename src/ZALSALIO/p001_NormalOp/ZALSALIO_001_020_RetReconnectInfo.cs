/*
 * Reconnect reply holding one four-byte count of the client messages the server had received. The
 * body is that int alone, 4 bytes, and a full package adds main order 1 and sub order 20 in front
 * for 6 bytes in all. Write and read use the same single field, so the body from makePackage is
 * exactly what readPackage consumes.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p001_NormalOp {
	/// <summary>
	/// Server answer 1/20 to a reconnect: how many client messages it had received.
	/// </summary>
	public class ZALSALIO_001_020_RetReconnectInfo : _IALProtocolStructure {
		private int receivedMesCount;

		public ZALSALIO_001_020_RetReconnectInfo() {
			receivedMesCount = 0;
		}

		public byte getMainOrder() { return 1; }
		public byte getSubOrder() { return 20; }
		public int getReceivedMesCount() { return receivedMesCount; }
		public void setReceivedMesCount(int _receivedMesCount) { receivedMesCount = _receivedMesCount; }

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
			receivedMesCount = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(receivedMesCount);
		}

		/// <summary>
		/// GetBufSize plus the two order bytes sizes the buffer exactly, here 6, before the order
		/// bytes and then the body are written.
		/// </summary>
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
