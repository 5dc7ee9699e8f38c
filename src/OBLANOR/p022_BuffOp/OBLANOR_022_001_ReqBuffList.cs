/*
 * Builds and parses the request under main order 22 and sub order 1, which carries no fields.
 * GetBufSize is 0 and GetFullPackBufSize is 2, so makeFullPackage returns a buffer holding only
 * the two order bytes. PutUnzipBuf and ReadUnzipBuf leave buffers as they are.
 */
namespace OBLANOR.p022_BuffOp
{
public class OBLANOR_022_001_ReqBuffList : ALBasicProtocolPack._IALProtocolStructure
{
	public OBLANOR_022_001_ReqBuffList() 
	{
	}

	public byte getMainOrder() 
	{
		return 22;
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

			// Main order goes before sub order, matching getMainOrder and getSubOrder.
			_buf.put(22);
			_buf.put(1);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(22);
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
		/// The array is wrapped and handed to ReadUnzipBuf, which reads nothing.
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
