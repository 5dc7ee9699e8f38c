/*
 * Builds and parses the request under main order 19 and sub order 2, whose body is two longs,
 * itemId then itemCount. Setters fill the fields, and PutUnzipBuf writes them into a buffer sized
 * by GetBufSize. ReadUnzipBuf reads them back in the same order when a package is parsed.
 * makeFullPackage prefixes the order bytes, and makePackage does not.
 */
namespace OBLANOR.p019_BagItemOp
{
public class OBLANOR_019_002_ReqBagSellItem : ALBasicProtocolPack._IALProtocolStructure
{
	private long itemId = 0;
	private long itemCount = 0;

	public OBLANOR_019_002_ReqBagSellItem() 
	{
	}

	public byte getMainOrder() 
	{
		return 19;
	}
	public byte getSubOrder() 
	{
		return 2;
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

        public int GetBufSize() 
        {
            int ret = 0;
			// Two 8-byte longs make a 16-byte body; with the order bytes the full package is 18.
			ret+=8;//itemId
			ret+=8;//itemCount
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
		}
				
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
		{
			_buf.putLong(itemId);
			_buf.putLong(itemCount);
		}

		public byte[] makeFullPackage() {
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);

			_buf.put(19);
			_buf.put(2);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		/// <summary>
		/// A null buffer returns without writing; otherwise the order bytes go in before the body,
		/// matching the layout of the array form.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(19);
			_recBuf.put(2);
				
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
