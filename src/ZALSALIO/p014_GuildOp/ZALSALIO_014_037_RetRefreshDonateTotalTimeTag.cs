/*
 * Has no fields, so only its two order bytes, 14 and 37, go on the wire; the message is told apart
 * by them alone.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p014_GuildOp {
	/// <summary>
	/// Server answer 14/37 to refreshing the donation total. It carries no body.
	/// </summary>
	public class ZALSALIO_014_037_RetRefreshDonateTotalTimeTag : _IALProtocolStructure {
		public ZALSALIO_014_037_RetRefreshDonateTotalTimeTag() {
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 37; }

		public int GetBufSize() {
			int len = 0;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			return len;
		}

		/// <summary>
		/// There is nothing to read or write, so both methods leave the buffer position where it
		/// was.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
		}

		/// <summary>
		/// Allocates 0 + 2 bytes and fills them with the order bytes.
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

		/// <summary>
		/// Allocates a body of zero length, since there are no fields.
		/// </summary>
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
