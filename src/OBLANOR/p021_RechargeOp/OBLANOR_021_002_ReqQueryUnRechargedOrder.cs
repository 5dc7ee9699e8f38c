/*
 * Builds and parses the request under main order 21 and sub order 2, with no fields. With a body
 * of 0 bytes, makeFullPackage produces a 2-byte package holding just the order bytes, and
 * makePackage allocates with a length of 0.
 */
namespace OBLANOR.p021_RechargeOp
{
public class OBLANOR_021_002_ReqQueryUnRechargedOrder : ALBasicProtocolPack._IALProtocolStructure
{
	public OBLANOR_021_002_ReqQueryUnRechargedOrder() 
	{
	}

	public byte getMainOrder() 
	{
		return 21;
	}
	public byte getSubOrder() 
	{
		return 2;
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
		/// Total length is 0 from GetBufSize plus 2 for the main and sub order bytes.
		/// </summary>
		public byte[] makeFullPackage() {
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);

			_buf.put(21);
			_buf.put(2);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		/// <summary>
		/// Null is skipped; otherwise only the order bytes go into the caller's buffer.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(21);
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
