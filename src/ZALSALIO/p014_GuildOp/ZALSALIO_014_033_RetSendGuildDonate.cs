/*
 * Writes and reads an error code and a remaining-seconds count as two 4-byte ints, errCode first,
 * giving a fixed 8-byte body and a 10-byte full package with the order bytes.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p014_GuildOp {
	/// <summary>
	/// Server answer 14/33 to asking for a donation, with the seconds until the next request.
	/// </summary>
	public class ZALSALIO_014_033_RetSendGuildDonate : _IALProtocolStructure {
		private int errCode;
		private int nextDonateReqRemainSec;

		public ZALSALIO_014_033_RetSendGuildDonate() {
			errCode = 0;
			nextDonateReqRemainSec = 0;
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 33; }
		public int getErrCode() { return errCode; }
		public void setErrCode(int _errCode) { errCode = _errCode; }
		public int getNextDonateReqRemainSec() { return nextDonateReqRemainSec; }
		public void setNextDonateReqRemainSec(int _nextDonateReqRemainSec) { nextDonateReqRemainSec = _nextDonateReqRemainSec; }

		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// Must read the two ints in the order PutUnzipBuf writes them; swapping either side would
		/// exchange the two values.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errCode = _buf.getInt();
			nextDonateReqRemainSec = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errCode);
			_buf.putInt(nextDonateReqRemainSec);
		}

		/// <summary>
		/// The buffer holds 14, 33, then the 8 body bytes, 10 in all.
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
		/// Writes at the given buffer's position; a null buffer gives no output and no error.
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
		/// Leaves out the order bytes, giving only the 8 body bytes.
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
