/*
 * Carries one four-byte error code as the reply to fetching the daily match first-win level
 * reward, using order bytes 3 and 26. makePackage gives the bare four bytes, and makeFullPackage
 * writes the two order bytes in front of them.
 */
namespace ZALSALIO.p003_NormalOp
{
	public class ZALSALIO_003_026_RetFetchDailyMatchFirstWinLvlReward: ALBasicProtocolPack._IALProtocolStructure
	{
		private int errCode;
		public ZALSALIO_003_026_RetFetchDailyMatchFirstWinLvlReward()
		{
			this.errCode = 0;
		}
		public byte getMainOrder()
		{
			return 3;
		}
		public byte getSubOrder()
		{
			return 26;
		}
		public int getErrCode()
		{
			return this.errCode;
		}
		public void setErrCode(int _errCode)
		{
			this.errCode = _errCode;
		}
		public int GetBufSize()
		{
			int size = 4;
			return size;
		}
		public int GetFullPackBufSize()
		{
			// This is the four bytes of errCode plus the two order bytes.
			int size = 6;
			return size;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.errCode = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.errCode);
		}
		public byte[] makeFullPackage()
		{
			int bufSize = this.GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			protocolBuf.put(3);
			protocolBuf.put(26);
			this.PutUnzipBuf(protocolBuf);
			return protocolBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// On null the method returns before writing, so a caller assembling several messages
			// into one buffer gets nothing appended for this one.
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put(3);
			_recBuf.put(26);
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
			// ReadUnzipBuf reads no order bytes, so the array must begin with the error code
			// itself.
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			this.ReadUnzipBuf(protocolBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}
	}
}
