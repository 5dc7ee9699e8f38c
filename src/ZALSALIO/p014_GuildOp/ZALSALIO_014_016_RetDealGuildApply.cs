/*
 * Carries the reply to message 14/16 as one int, errCode, which starts at 0. The body is 4 bytes.
 * The full package puts order bytes 14 and 16 before it, and readPackage reads only the body.
 */
using System.Net.Sockets;
using Common;
using ALBasicProtocolPack;

namespace ZALSALIO.p014_GuildOp {
	public class ZALSALIO_014_016_RetDealGuildApply:_IALProtocolStructure {
		private int errCode;

		public ZALSALIO_014_016_RetDealGuildApply() {
			errCode = 0;
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 16; }
		public int getErrCode() { return errCode; }
		public void setErrCode(int _errCode) { errCode = _errCode; }

		public int GetBufSize() {
			int len = 0;

			len += 4;
			return len;
		}

		/// <summary>
		/// 2 order bytes plus the 4-byte int is 6, as makeFullPackage allocates.
		/// </summary>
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
			tmpBuf.put(14);
			tmpBuf.put(16);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Writes at the caller buffer's position instead of allocating. A null buffer writes
		/// nothing.
		/// </summary>
		public void makeFullPackage(ALProtocolBuf _recBuf){
			if (_recBuf == null){
				return;
			}
			_recBuf.put(14);
			_recBuf.put(16);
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
