/*
 * Builds and parses the request under main order 20 and sub order 2; it has no fields, so its body
 * is empty. makeFullPackage writes only the two order bytes into a 2-byte buffer, and makePackage
 * allocates with a length of 0. Both readPackage overloads pass straight to an empty ReadUnzipBuf.
 */
namespace OBLANOR.p020_GrowthOp
{
public class OBLANOR_020_002_ReqTakeReward : ALBasicProtocolPack._IALProtocolStructure
{
	public OBLANOR_020_002_ReqTakeReward() 
	{
	}

	public byte getMainOrder() 
	{
		return 20;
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

		public byte[] makeFullPackage() {
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);

			// Written main then sub, the values getMainOrder and getSubOrder report.
			_buf.put(20);
			_buf.put(2);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		/// <summary>
		/// A null buffer is skipped; otherwise exactly the two order bytes are written into it.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(20);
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
