/*
 * Carries a single eight-byte record ID under order bytes 3 and 18. makePackage writes only the
 * ID, and makeFullPackage writes the two order bytes first. ReadUnzipBuf reads no order bytes, so
 * a buffer passed to readPackage must already be past them.
 */
namespace ZALSALIO.p003_NormalOp
{
	public class ZALSALIO_003_018_RetNewestPlayerBattleRecord: ALBasicProtocolPack._IALProtocolStructure
	{
		private long recordId;
		public ZALSALIO_003_018_RetNewestPlayerBattleRecord()
		{
			this.recordId = 0L;
		}
		public byte getMainOrder()
		{
			return 3;
		}
		public byte getSubOrder()
		{
			return 18;
		}
		public long getRecordId()
		{
			return this.recordId;
		}
		public void setRecordId(long _recordId)
		{
			this.recordId = _recordId;
		}
		public int GetBufSize()
		{
			int size = 8;
			return size;
		}
		public int GetFullPackBufSize()
		{
			// This is the 8 bytes of the ID plus the two order bytes.
			int size = 10;
			return size;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.recordId = _buf.getLong();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(this.recordId);
		}
		public byte[] makeFullPackage()
		{
			int bufSize = this.GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			protocolBuf.put(3);
			protocolBuf.put(18);
			this.PutUnzipBuf(protocolBuf);
			return protocolBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// With a null buffer, nothing is written and no error is raised.
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put(3);
			_recBuf.put(18);
			this.PutUnzipBuf(_recBuf);
		}
		public byte[] makePackage()
		{
			// allocate is sized to the bare body, because this form carries no order header and
			// the receiver must already know the message type.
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
