/*
 * Builds and parses the request under main order 20 and sub order 1, which carries no fields.
 * Because GetBufSize returns 0, makeFullPackage allocates 2 bytes and fills them with the order
 * bytes alone. ReadUnzipBuf and PutUnzipBuf leave the buffer untouched.
 */
namespace OBLANOR.p020_GrowthOp
{
public class OBLANOR_020_001_ReqGrowthInfo : ALBasicProtocolPack._IALProtocolStructure
{
	public OBLANOR_020_001_ReqGrowthInfo() 
	{
	}

	public byte getMainOrder() 
	{
		return 20;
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
		/// Main order 20 is written before sub order 1, the same values getMainOrder and
		/// getSubOrder return.
		/// </summary>
		public byte[] makeFullPackage() {
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);

			_buf.put(20);
			_buf.put(1);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(20);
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
		/// Nothing is read from the array, so readPackage leaves this object unchanged.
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
