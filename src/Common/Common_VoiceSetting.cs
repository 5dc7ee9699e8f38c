/*
 * Stores the microphone and speaker switches and serializes them as two single bytes, microphone
 * first. Writing uses 1 for true and 0 for false. The size methods give 2 bytes for the body and 4
 * with the order bytes.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// A player's voice setting, a fixed 2-byte body.
	/// </summary>
	public class Common_VoiceSetting : _IALProtocolStructure {
		private bool isMicroOn;
		private bool isSpeakerOn;

		public Common_VoiceSetting() {
			isMicroOn = false;
			isSpeakerOn = false;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public bool getIsMicroOn() { return isMicroOn; }
		public void setIsMicroOn(bool _isMicroOn) { isMicroOn = _isMicroOn; }
		public bool getIsSpeakerOn() { return isSpeakerOn; }
		public void setIsSpeakerOn(bool _isSpeakerOn) { isSpeakerOn = _isSpeakerOn; }

		public int GetBufSize() {
			int len = 0;
			len += 1;
			len += 1;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 1;
			len += 1;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			// Any nonzero byte reads as true, so a byte of 2 still means on.
			isMicroOn = _buf.get() != 0;
			isSpeakerOn = _buf.get() != 0;
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			// The order of these two puts fixes the byte order on the wire and must match
			// ReadUnzipBuf.
			_buf.put(isMicroOn ? (byte)1 : (byte)0);
			_buf.put(isSpeakerOn ? (byte)1 : (byte)0);
		}

		public byte[] makeFullPackage() {
			// Two body bytes plus two order bytes, so the buffer is allocated with 4 bytes: 0, 0,
			// then the two flags.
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
