/*
 * Carries an error code and a confirm type, both four-byte ints, under order bytes 3 and 21.
 * PutUnzipBuf writes errCode and then confirmType, and ReadUnzipBuf reads them back in that order,
 * so the eight-byte body has no length prefixes. makeFullPackage adds the two order bytes, which
 * are the extra 2 in GetFullPackBufSize.
 */
namespace ZALSALIO.p003_NormalOp
{
	public class ZALSALIO_003_021_RetQueryConfirmType: ALBasicProtocolPack._IALProtocolStructure
	{
		private int errCode;
		private int confirmType;
		public ZALSALIO_003_021_RetQueryConfirmType()
		{
			this.errCode = 0;
			this.confirmType = 0;
		}
		public byte getMainOrder()
		{
			return 3;
		}
		public byte getSubOrder()
		{
			return 21;
		}
		public int getErrCode()
		{
			return this.errCode;
		}
		public void setErrCode(int _errCode)
		{
			this.errCode = _errCode;
		}
		public int getConfirmType()
		{
			return this.confirmType;
		}
		public void setConfirmType(int _confirmType)
		{
			this.confirmType = _confirmType;
		}
		public int GetBufSize()
		{
			int size = 8;
			return size;
		}
		public int GetFullPackBufSize()
		{
			int size = 10;
			return size;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// Both fields are untagged ints, so swapping these two reads without also swapping the
			// two writes would exchange the values at the receiving end.
			this.errCode = _buf.getInt();
			this.confirmType = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.errCode);
			_buf.putInt(this.confirmType);
		}
		public byte[] makeFullPackage()
		{
			int bufSize = this.GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			protocolBuf.put(3);
			protocolBuf.put(21);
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
			_recBuf.put(21);
			this.PutUnzipBuf(_recBuf);
		}
		public byte[] makePackage()
		{
			// No order bytes are written here, so the receiver must already know this is a 3/21
			// message.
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
