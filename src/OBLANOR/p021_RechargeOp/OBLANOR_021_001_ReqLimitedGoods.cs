/*
 * Builds and parses the request under main order 21 and sub order 1, which has no body. GetBufSize
 * returns 0, so the full package is the 2 order bytes alone and makePackage allocates with a
 * length of 0. ReadUnzipBuf and PutUnzipBuf do nothing.
 */
namespace OBLANOR.p021_RechargeOp
{
public class OBLANOR_021_001_ReqLimitedGoods : ALBasicProtocolPack._IALProtocolStructure
{
	public OBLANOR_021_001_ReqLimitedGoods() 
	{
	}

	public byte getMainOrder() 
	{
		return 21;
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

		public byte[] makeFullPackage() {
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);

			_buf.put(21);
			_buf.put(1);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		/// <summary>
		/// Writes the two order bytes into the caller's buffer; a null buffer makes the call do
		/// nothing.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(21);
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
		/// Reads nothing, so the array's content has no effect on this object.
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
