/*
 * Builds and parses the request that carries a single int, pos, under main order 18 and sub order
 * 4. A body holds just pos, and the full package puts the two order bytes in front of it.
 * makeFullPackage and makePackage both size their buffer from GetBufSize, then write the fields
 * through PutUnzipBuf. readPackage fills pos back through ReadUnzipBuf, which reads no order
 * bytes.
 */
namespace OBLANOR.p018_SummonOp
{
public class OBLANOR_018_004_ReqOpenSummon : ALBasicProtocolPack._IALProtocolStructure
{
	private int pos = 0;

	public OBLANOR_018_004_ReqOpenSummon() 
	{
	}

	public byte getMainOrder() 
	{
		return 18;
	}
	public byte getSubOrder() 
	{
		return 4;
	}

	public int getPos()
	{
		return this.pos;
	}
	public void setPos(int _pos)
	{
		this.pos = _pos;
	}

        public int GetBufSize() 
        {
            int ret = 0;
			// An int takes 4 bytes, so the body is 4 bytes and the full package is 6.
			ret+=4;//pos
            return ret;
        }
        public int GetFullPackBufSize() 
        {
			return GetBufSize () + 2;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
        {
			pos=_buf.getInt();
		}
				
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
		{
			_buf.putInt(pos);
		}

		public byte[] makeFullPackage() {
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);

			_buf.put(18);
			_buf.put(4);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(18);
			_recBuf.put(4);
				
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
