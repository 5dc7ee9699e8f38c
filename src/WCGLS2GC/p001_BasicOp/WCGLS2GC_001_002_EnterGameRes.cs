/*
 * Wire form of login server message 1/2. The body is a result byte, two strings and a four-byte
 * int, always written and read in that one order. A full package prefixes the body with the main
 * and sub order bytes, 1 and 2. makePackage and readPackage handle the body alone.
 */
using ALBasicProtocolPack;
using Common;

namespace WCGLS2GC.p001_BasicOp {
	/// <summary>
	/// Login server answer 1/2 to entering the game: whether it worked and the gate server to log in to with the check code.
	/// </summary>
	public class WCGLS2GC_001_002_EnterGameRes : _IALProtocolStructure {
		private bool res;
		private string checkCode;
		private string gateServerIp;
		private int gateServerPort;

		/// <summary>
		/// Starts as false, empty strings and 0, so a fresh object can be sized and written before
		/// any setter is called.
		/// </summary>
		public WCGLS2GC_001_002_EnterGameRes() {
			res = false;
			checkCode = string.Empty;
			gateServerIp = string.Empty;
			gateServerPort = 0;
		}

		public byte getMainOrder() { return 1; }
		public byte getSubOrder() { return 2; }
		public bool getRes() { return res; }
		public void setRes(bool _res) { res = _res; }
		public string getCheckCode() { return checkCode; }
		public void setCheckCode(string _checkCode) { checkCode = _checkCode; }
		public string getGateServerIp() { return gateServerIp; }
		public void setGateServerIp(string _gateServerIp) { gateServerIp = _gateServerIp; }
		public int getGateServerPort() { return gateServerPort; }
		public void setGateServerPort(int _gateServerPort) { gateServerPort = _gateServerPort; }

		/// <summary>
		/// Body bytes: 1 for the flag, the library's size for each string, and 4 for the port.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 1;
			len += ALProtocolCommon.GetStringBufSize(checkCode);
			len += ALProtocolCommon.GetStringBufSize(gateServerIp);
			len += 4;
			return len;
		}

		/// <summary>
		/// Same count as GetBufSize plus 2 for the order bytes.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 1;
			len += ALProtocolCommon.GetStringBufSize(checkCode);
			len += ALProtocolCommon.GetStringBufSize(gateServerIp);
			len += 4;
			return len;
		}

		/// <summary>
		/// Must mirror PutUnzipBuf field for field. Any nonzero first byte reads as true.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			res = _buf.get() != 0;
			checkCode = _buf.getString();
			gateServerIp = _buf.getString();
			gateServerPort = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			// True goes out as 1, false as 0.
			_buf.put(res ? (byte)1 : (byte)0);
			_buf.putString(checkCode);
			_buf.putString(gateServerIp);
			_buf.putInt(gateServerPort);
		}

		/// <summary>
		/// Allocates body size plus 2, then writes main order, sub order and the body.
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
		/// A null buffer writes nothing. Otherwise the order bytes and body are appended to the
		/// caller's buffer.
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
		/// Body only, with no order bytes, sized by GetBufSize.
		/// </summary>
		public byte[] makePackage() {
			int len = GetBufSize();
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Expects a body with no order bytes, since ReadUnzipBuf starts with the result flag.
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
