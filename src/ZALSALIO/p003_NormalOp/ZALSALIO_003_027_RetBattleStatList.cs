/*
 * Carries a list of battle stat entries under order bytes 3 and 27. The body is a short count
 * followed by each entry, written as a four-byte length and then the entry's own bytes.
 * ReadUnzipBuf rebuilds the list by reading each length and seeking past that many bytes, so an
 * entry's reader need not consume them exactly. getStatList shares the list by reference, and
 * addStatList adds to it.
 */
using System;
namespace ZALSALIO.p003_NormalOp
{
	public class ZALSALIO_003_027_RetBattleStatList: ALBasicProtocolPack._IALProtocolStructure
	{
		private System.Collections.Generic.List<Common.ZALSALIO_BattleStatInfo> statList;
		public ZALSALIO_003_027_RetBattleStatList()
		{
			this.statList = new System.Collections.Generic.List<Common.ZALSALIO_BattleStatInfo>();
		}
		public byte getMainOrder()
		{
			return 3;
		}
		public byte getSubOrder()
		{
			return 27;
		}
		public System.Collections.Generic.List<Common.ZALSALIO_BattleStatInfo> getStatList()
		{
			return this.statList;
		}
		public void addStatList(Common.ZALSALIO_BattleStatInfo _statList)
		{
			this.statList.Add(_statList);
		}
		public int GetBufSize()
		{
			int size = 0;
			// The 2 is the short count, and there are no other fixed fields.
			return size + (2 + this.statList.Count * 20);
		}
		public int GetFullPackBufSize()
		{
			int size = 2;
			return size + (2 + this.statList.Count * 20);
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// A count of zero or below leaves the list unchanged. Entries are appended, so reading
			// into a reused instance keeps the earlier ones.
			short count = _buf.getShort();
			for (int i = 0; i < count; i++)
			{
				Common.ZALSALIO_BattleStatInfo statInfo = new Common.ZALSALIO_BattleStatInfo();
				int length = _buf.getInt();
				int curPos = _buf.getCurPos();
				statInfo.ReadUnzipBuf(_buf);
				// For example, the first length is read after the 2-byte count and the 4-byte
				// prefix, so curPos is 6. A length of 24 then puts the next prefix at 30.
				_buf.setPosition(curPos + length);
				this.statList.Add(statInfo);
			}
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// The count is written as a short, so the list must stay within 32767 entries for the
			// reader to get the same count.
			_buf.putShort((short)this.statList.Count);
			for (int i = 0; i < this.statList.Count; i++)
			{
				_buf.putInt(this.statList[i].GetBufSize());
				this.statList[i].PutUnzipBuf(_buf);
			}
		}
		public byte[] makeFullPackage()
		{
			int bufSize = this.GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf protocolBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			protocolBuf.put(3);
			protocolBuf.put(27);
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
			_recBuf.put(27);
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
