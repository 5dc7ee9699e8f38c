/*
 * Builds and parses the empty-bodied request under main order 19 and sub order 1. GetBufSize is 0,
 * so makeFullPackage yields just the two order bytes and makePackage allocates with a length of 0.
 * PutUnzipBuf and ReadUnzipBuf write and read nothing.
 */
namespace OBLANOR.p019_BagItemOp
{
public class OBLANOR_019_001_ReqBagItemList : ALBasicProtocolPack._IALProtocolStructure
{
	public OBLANOR_019_001_ReqBagItemList() 
	{
	}

	public byte getMainOrder() 
	{
		return 19;
	}
	public byte getSubOrder() 
	{
		return 1;
	}


        public int GetBufSize() 
        {
            int ret = 0;
            return ret;
        }
        public int GetFullPackBufSize() 
        {
			return GetBufSize () + 2;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
        {
		}
				
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
		{
		}

		/// <summary>
		/// The +2 covers the main and sub order bytes written before the body, the same value
		/// GetFullPackBufSize reports.
		/// </summary>
		public byte[] makeFullPackage() {
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);

			_buf.put(19);
			_buf.put(1);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(19);
			_recBuf.put(1);
				
			PutUnzipBuf(_recBuf);
		}


		public byte[] makePackage() {
			int len = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}

		/// <summary>
		/// Reading consumes no bytes, so any content in the given array is left unread.
		/// </summary>
		public void readPackage(byte[] _buf) {
			ALBasicProtocolPack.ALProtocolBuf _Buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(_Buf);

		}
		
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}



};
}
