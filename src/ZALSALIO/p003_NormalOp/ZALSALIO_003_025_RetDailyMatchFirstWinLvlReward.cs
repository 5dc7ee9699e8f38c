/*
 * Carries the daily first-win level reward status for matches: error code, state, finished level
 * and remaining seconds, under order bytes 3 and 25. The 20-byte body is three four-byte ints with
 * an eight-byte long in the third slot. The fields are written and read in the same fixed order
 * with no length prefixes. A change to finishLvl's type or position must be made in PutUnzipBuf,
 * ReadUnzipBuf and both size methods together.
 */
namespace ZALSALIO.p003_NormalOp
{
	public class ZALSALIO_003_025_RetDailyMatchFirstWinLvlReward: ALBasicProtocolPack._IALProtocolStructure
	{
		private int errCode;
		private int state;
		/// <summary>
		/// This field is a long, so it takes eight bytes on the wire, unlike the int fields around
		/// it.
		/// </summary>
		private long finishLvl;
		private int leftSeconds;
		public ZALSALIO_003_025_RetDailyMatchFirstWinLvlReward()
		{
			this.errCode = 0;
			this.state = 0;
			this.finishLvl = 0L;
			this.leftSeconds = 0;
		}
		public byte getMainOrder()
		{
			return 3;
		}
		public byte getSubOrder()
		{
			return 25;
		}
		public int getErrCode()
		{
			return this.errCode;
		}
		public void setErrCode(int _errCode)
		{
			this.errCode = _errCode;
		}
		public int getState()
		{
			return this.state;
		}
		public void setState(int _state)
		{
			this.state = _state;
		}
		public long getFinishLvl()
		{
			return this.finishLvl;
		}
		public void setFinishLvl(long _finishLvl)
		{
			this.finishLvl = _finishLvl;
		}
		public int getLeftSeconds()
		{
			return this.leftSeconds;
		}
		public void setLeftSeconds(int _leftSeconds)
		{
			this.leftSeconds = _leftSeconds;
		}
		public int GetBufSize()
		{
			// The 20 is errCode 4, plus state 4, plus finishLvl 8, plus leftSeconds 4.
			int size = 20;
			return size;
		}
		public int GetFullPackBufSize()
		{
			int size = 22;
			return size;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.errCode = _buf.getInt();
			this.state = _buf.getInt();
			// getLong consumes eight bytes, so leftSeconds starts at offset 16 of the body.
			this.finishLvl = _buf.getLong();
			this.leftSeconds = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.errCode);
			_buf.putInt(this.state);
			_buf.putLong(this.finishLvl);
			_buf.putInt(this.leftSeconds);
		}
		public byte[] makeFullPackage()
		{
			int bufSize = this.GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			protocolBuf.put(3);
			protocolBuf.put(25);
			this.PutUnzipBuf(protocolBuf);
			return protocolBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// With a null buffer the method returns before writing, and no error is raised.
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put(3);
			_recBuf.put(25);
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
