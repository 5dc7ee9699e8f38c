/*
 * Builds and parses the request under main order 19 and sub order 3, whose body is itemId and
 * itemCount as longs, then a short count followed by that many int entries of selectedIdx. Entries
 * are added one at a time through addSelectedIdx. GetBufSize grows with the list, so the buffers
 * made by makePackage and makeFullPackage fit what PutUnzipBuf writes. ReadUnzipBuf reads the
 * count first, then loops to add each entry to the list.
 */
using System.Collections.Generic;

namespace OBLANOR.p019_BagItemOp
{
public class OBLANOR_019_003_ReqBagUseItem : ALBasicProtocolPack._IALProtocolStructure
{
	private long itemId = 0;
	private long itemCount = 0;
        private List<int> selectedIdx = new List<int>();

	public OBLANOR_019_003_ReqBagUseItem() 
	{
	}

	public byte getMainOrder() 
	{
		return 19;
	}
	public byte getSubOrder() 
	{
		return 3;
	}

	public long getItemId()
	{
		return this.itemId;
	}
	public void setItemId(long _itemId)
	{
		this.itemId = _itemId;
	}
	public long getItemCount()
	{
		return this.itemCount;
	}
	public void setItemCount(long _itemCount)
	{
		this.itemCount = _itemCount;
	}
	public List<int> getSelectedIdx()
	{
		return this.selectedIdx;
	}
	public void addSelectedIdx(int _selectedIdx)
	{
		selectedIdx.Add(_selectedIdx);
	}

        public int GetBufSize() 
        {
            int ret = 0;
			ret+=8;//itemId
			ret+=8;//itemCount
			// The 2 bytes are the short count written ahead of the entries, and each entry adds 4;
			// with three entries the body is 8 + 8 + 2 + 12 = 30 bytes and the full package is 32.
			ret+=2;
			ret+=selectedIdx.Count*4;
            return ret;
        }
        public int GetFullPackBufSize() 
        {
			return GetBufSize () + 2;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
        {
			itemId=_buf.getLong();
			itemCount=_buf.getLong();
			short selectedIdx_size=_buf.getShort();
			// A zero or negative count reads no entries.
			for(int i=0;i<selectedIdx_size;i++)
			{
				int _selectedIdx_1=0;
			_selectedIdx_1=_buf.getInt();
			selectedIdx.Add(_selectedIdx_1);
			}

		}
				
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
		{
			_buf.putLong(itemId);
			_buf.putLong(itemCount);
			_buf.putShort((short)selectedIdx.Count);
			for(int i=0;i<selectedIdx.Count;i++)
			{
			_buf.putInt(selectedIdx[i]);
			}
		}

		public byte[] makeFullPackage() {
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);

			_buf.put(19);
			_buf.put(3);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(19);
			_recBuf.put(3);
				
			PutUnzipBuf(_recBuf);
		}


		public byte[] makePackage() {
			int len = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf) {
			ALBasicProtocolPack.ALProtocolBuf _Buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(_Buf);

		}
		
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}



};
}
