/*
 * Carries a daily ladder grade reward status: an error code, a one-byte fetch flag, a grade and
 * the remaining seconds, under order bytes 3 and 23. The body is a fixed 13 bytes, made of three
 * four-byte ints around a single byte, with no length prefixes. PutUnzipBuf and ReadUnzipBuf must
 * keep the order errCode, isFetch, grade, leftSeconds, because the one-byte field shifts every
 * later offset.
 */
namespace ZALSALIO.p003_NormalOp
{
	public class ZALSALIO_003_023_RetDailyLadderGradeReward: ALBasicProtocolPack._IALProtocolStructure
	{
		private int errCode;
		/// <summary>
		/// This field is sent as one raw byte rather than an int, and its value is passed through
		/// without checks.
		/// </summary>
		private byte isFetch;
		private int grade;
		private int leftSeconds;
		public ZALSALIO_003_023_RetDailyLadderGradeReward()
		{
			this.errCode = 0;
			this.isFetch = 0;
			this.grade = 0;
			this.leftSeconds = 0;
		}
		public byte getMainOrder()
		{
			return 3;
		}
		public byte getSubOrder()
		{
			return 23;
		}
		public int getErrCode()
		{
			return this.errCode;
		}
		public void setErrCode(int _errCode)
		{
			this.errCode = _errCode;
		}
		public byte getIsFetch()
		{
			return this.isFetch;
		}
		public void setIsFetch(byte _isFetch)
		{
			this.isFetch = _isFetch;
		}
		public int getGrade()
		{
			return this.grade;
		}
		public void setGrade(int _grade)
		{
			this.grade = _grade;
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
			// The 13 is 4 for errCode, 1 for isFetch, 4 for grade and 4 for leftSeconds.
			int size = 13;
			return size;
		}
		public int GetFullPackBufSize()
		{
			// This is the 13-byte body plus the two order bytes.
			int size = 15;
			return size;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.errCode = _buf.getInt();
			// get() consumes only one byte here. Reading an int instead would shift grade and
			// leftSeconds by three bytes.
			this.isFetch = _buf.get();
			this.grade = _buf.getInt();
			this.leftSeconds = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.errCode);
			_buf.put(this.isFetch);
			_buf.putInt(this.grade);
			_buf.putInt(this.leftSeconds);
		}
		public byte[] makeFullPackage()
		{
			int bufSize = this.GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			protocolBuf.put(3);
			protocolBuf.put(23);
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
			_recBuf.put(23);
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
