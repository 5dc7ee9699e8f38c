/*
 * Carries an error code and a nested voice setting object under order bytes 3 and 19. The body is
 * the four-byte error code, then a four-byte length taken from the setting's GetBufSize, then the
 * setting's own bytes. ReadUnzipBuf follows the same order and uses the length to place the buffer
 * at the end of the setting, however far the setting's reader advanced.
 */
namespace ZALSALIO.p003_NormalOp
{
	public class ZALSALIO_003_019_RetSetVoiceSetting: ALBasicProtocolPack._IALProtocolStructure
	{
		private int errCode;
		private Common.Common_VoiceSetting voiceSetting;
		public ZALSALIO_003_019_RetSetVoiceSetting()
		{
			this.errCode = 0;
			// The field starts non-null, so a fresh instance can be serialised. setVoiceSetting
			// replaces the reference, and a null stored there throws a NullReferenceException when
			// PutUnzipBuf calls GetBufSize on it.
			this.voiceSetting = new Common.Common_VoiceSetting();
		}
		public byte getMainOrder()
		{
			return 3;
		}
		public byte getSubOrder()
		{
			return 19;
		}
		public int getErrCode()
		{
			return this.errCode;
		}
		public void setErrCode(int _errCode)
		{
			this.errCode = _errCode;
		}
		public Common.Common_VoiceSetting getVoiceSetting()
		{
			return this.voiceSetting;
		}
		public void setVoiceSetting(Common.Common_VoiceSetting _voiceSetting)
		{
			this.voiceSetting = _voiceSetting;
		}
		public int GetBufSize()
		{
			int size = 10;
			return size;
		}
		public int GetFullPackBufSize()
		{
			int size = 12;
			return size;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.errCode = _buf.getInt();
			int length = _buf.getInt();
			int curPos = _buf.getCurPos();
			this.voiceSetting.ReadUnzipBuf(_buf);
			// For example, a length of 6 read when the position is then 8 leaves the buffer at 14
			// for whatever follows.
			_buf.setPosition(curPos + length);
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.errCode);
			_buf.putInt(this.voiceSetting.GetBufSize());
			this.voiceSetting.PutUnzipBuf(_buf);
		}
		public byte[] makeFullPackage()
		{
			int bufSize = this.GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			protocolBuf.put(3);
			protocolBuf.put(19);
			this.PutUnzipBuf(protocolBuf);
			return protocolBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put(3);
			_recBuf.put(19);
			this.PutUnzipBuf(_recBuf);
		}
		public byte[] makePackage()
		{
			int bufSize = this.GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			this.PutUnzipBuf(protocolBuf);
			return protocolBuf.getBuf();
		}
		public void readPackage(byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			this.ReadUnzipBuf(protocolBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}
	}
}
