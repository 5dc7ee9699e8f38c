/*
 * Builds and parses the request under main order 19 and sub order 6, which has no body fields.
 * GetBufSize is 0 and GetFullPackBufSize is 2, so the full package holds only the main and sub
 * order bytes, and makePackage allocates with a length of 0.
 */
namespace OBLANOR.p019_BagItemOp
{
public class OBLANOR_019_006_ReqLastLeftBagTime : ALBasicProtocolPack._IALProtocolStructure
{
	public OBLANOR_019_006_ReqLastLeftBagTime() 
	{
	}

	public byte getMainOrder() 
	{
		return 19;
	}
	public byte getSubOrder() 
	{
		return 6;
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

			_buf.put(19);
			_buf.put(6);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		/// <summary>
		/// With a non-null buffer only the two order bytes are written, since PutUnzipBuf adds
		/// nothing.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(19);
			_recBuf.put(6);
				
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
