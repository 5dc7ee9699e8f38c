/*
 * Heartbeat message with two eight-byte time tags, client first and then server. Reading and
 * writing keep that order, so a change on one side alone misreads both tags. A full package puts
 * main order 1 and sub order 2 in front; the body alone, from makePackage, is what readPackage
 * expects.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p001_BasicOp {
	/// <summary>
	/// Server heartbeat 1/2: the client time tag sent back and the server time tag.
	/// </summary>
	public class ZALSALIO_001_002_HeartPack : _IALProtocolStructure {
		private long clientTimeTag;
		private long serverTimeTag;

		public ZALSALIO_001_002_HeartPack() {
			clientTimeTag = 0;
			serverTimeTag = 0;
		}

		public byte getMainOrder() { return 1; }
		public byte getSubOrder() { return 2; }
		public long getClientTimeTag() { return clientTimeTag; }
		public void setClientTimeTag(long _clientTimeTag) { clientTimeTag = _clientTimeTag; }
		public long getServerTimeTag() { return serverTimeTag; }
		public void setServerTimeTag(long _serverTimeTag) { serverTimeTag = _serverTimeTag; }

		/// <summary>
		/// The size is fixed: 8 + 8 = 16 bytes of body, and GetFullPackBufSize gives 18 with the
		/// two order bytes.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 8;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 8;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			clientTimeTag = _buf.getLong();
			serverTimeTag = _buf.getLong();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(clientTimeTag);
			_buf.putLong(serverTimeTag);
		}

		public byte[] makeFullPackage() {
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Writes the same 18 bytes as makeFullPackage, but into the caller's buffer; a null buffer
		/// writes nothing.
		/// </summary>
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
