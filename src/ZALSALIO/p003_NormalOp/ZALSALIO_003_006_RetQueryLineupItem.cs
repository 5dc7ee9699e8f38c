/*
 * Carries a lineup object and a selected team config ID through the binary protocol buffer, using
 * order bytes 0 and 0. The body is a four-byte length prefix, then the nested lineup's bytes, then
 * an eight-byte ID. ReadUnzipBuf and PutUnzipBuf must keep this field order. makeFullPackage
 * writes the two order bytes before the body, while makePackage writes the body alone.
 */
namespace ZALSALIO.p003_NormalOp
{
	public class ZALSALIO_003_006_RetQueryLineupItem: ALBasicProtocolPack._IALProtocolStructure
	{
		private Common.Common_Lineup lineUp;
		private long selectedTeamConfigID;
		public ZALSALIO_003_006_RetQueryLineupItem()
		{
			this.lineUp = new Common.Common_Lineup();
			this.selectedTeamConfigID = 0L;
		}
		public byte getMainOrder()
		{
			return 0;
		}
		public byte getSubOrder()
		{
			return 0;
		}
		public Common.Common_Lineup getLineUp()
		{
			return this.lineUp;
		}
		public void setLineUp(Common.Common_Lineup _lineUp)
		{
			this.lineUp = _lineUp;
		}
		public long getSelectedTeamConfigID()
		{
			return this.selectedTeamConfigID;
		}
		public void setSelectedTeamConfigID(long _selectedTeamConfigID)
		{
			this.selectedTeamConfigID = _selectedTeamConfigID;
		}
		public int GetBufSize()
		{
			// The 8 is the long ID, and the 4 is the int length prefix written ahead of the
			// lineup.
			int size = 8;
			size += 4 + this.lineUp.GetBufSize();
			return size;
		}
		public int GetFullPackBufSize()
		{
			int size = 10;
			size += 4 + this.lineUp.GetBufSize();
			return size;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			int length = _buf.getInt();
			int curPos = _buf.getCurPos();
			this.lineUp.ReadUnzipBuf(_buf);
			// Seeking to the end that the prefix records keeps the ID read aligned even if the
			// lineup's reader stops short or runs past it. For example, a length of 30 leaves the
			// position at 4 after getInt, so the seek goes to 34.
			_buf.setPosition(curPos + length);
			this.selectedTeamConfigID = _buf.getLong();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.lineUp.GetBufSize());
			this.lineUp.PutUnzipBuf(_buf);
			_buf.putLong(this.selectedTeamConfigID);
		}
		public byte[] makeFullPackage()
		{
			int bufSize = this.GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			protocolBuf.put(0);
			protocolBuf.put(0);
			this.PutUnzipBuf(protocolBuf);
			return protocolBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put(0);
			_recBuf.put(0);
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
