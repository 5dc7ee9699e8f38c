/*
 * Carries a task active-score update, a day value and a week value, as a protocol structure with
 * main order 12 and sub order 11. PutUnzipBuf and ReadUnzipBuf write and read the two ints in the
 * same order, and the package methods wrap them: makeFullPackage prefixes the two order bytes,
 * makePackage writes the body alone, and readPackage reads a body with no order bytes.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p012_TaskOp   
{
	public  class ZALSALIO_012_011_OnUpdateTaskActiveScore : ALBasicProtocolPack._IALProtocolStructure
	{
		private int dayActive = 0;
		private int weekActive = 0;
		

		public ZALSALIO_012_011_OnUpdateTaskActiveScore()
		{
		
		}

		public byte getMainOrder()
		{
			return 12;
		}
		
		public byte getSubOrder()
		{
			return 11;
		}
		
		public int getDayActive()
		{
			return this.dayActive;
		}
		public void setDayActive(int _dayActive)
		{
			this.dayActive = _dayActive;
		}
		public int getWeekActive()
		{
			return this.weekActive;
		}
		public void setWeekActive(int _weekActive)
		{
			this.weekActive = _weekActive;
		}

			
		/// <summary>
		/// Body size: two 4-byte ints.
		/// </summary>
		public int GetBufSize()
		{
			int nLenTotal = 8;
			return nLenTotal;
		}
		
		/// <summary>
		/// Body size plus the two order bytes, matching the 2 added in makeFullPackage.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int nLenTotal = 10;
			return nLenTotal;
		}
		
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
									
			// Read order must match PutUnzipBuf: day first, then week.
			this.dayActive = _buf.getInt();	// 读取int
			this.weekActive = _buf.getInt();	// 读取int
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(this.dayActive);	// 写入int
			_buf.putInt(this.weekActive);	// 写入int
		}
		
		// 生成完整的网络传输包
		public byte[] makeFullPackage()
		{
			int nTotalLen = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(nTotalLen);
			
			buf.put(12);
			buf.put(11);
			PutUnzipBuf(buf);
			
			return buf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			
			_recBuf.put(12);
			_recBuf.put(11);
			PutUnzipBuf(_recBuf);
		}
		
		// 生成处理后的数据
		public byte[] makePackage()
		{
			int nTotalLen = GetBufSize();
			ALProtocolBuf buf = ALProtocolBuf.allocate(nTotalLen);
			
			PutUnzipBuf(buf);
			
			return buf.getBuf();
		}
		
		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
