/*
 * Builds and parses the request under main order 18 and sub order 7 that carries two ints,
 * pausePos then unlockPos. PutUnzipBuf and ReadUnzipBuf walk the fields in that order. GetBufSize
 * counts 4 bytes for each, which sizes the 8-byte body that makePackage allocates, or the 10-byte
 * package with order bytes that makeFullPackage allocates.
 */
namespace OBLANOR.p018_SummonOp
{
public class OBLANOR_018_007_ReqChgUnlockSummon : ALBasicProtocolPack._IALProtocolStructure
{
	private int pausePos = 0;
	private int unlockPos = 0;

	public OBLANOR_018_007_ReqChgUnlockSummon() 
	{
	}

	public byte getMainOrder() 
	{
		return 18;
	}
	public byte getSubOrder() 
	{
		return 7;
	}

	public int getPausePos()
	{
		return this.pausePos;
	}
	public void setPausePos(int _pausePos)
	{
		this.pausePos = _pausePos;
	}
	public int getUnlockPos()
	{
		return this.unlockPos;
	}
	public void setUnlockPos(int _unlockPos)
	{
		this.unlockPos = _unlockPos;
	}

        public int GetBufSize() 
        {
            int ret = 0;
			ret+=4;//pausePos
			ret+=4;//unlockPos
            return ret;
        }
        public int GetFullPackBufSize() 
        {
			return GetBufSize () + 2;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
        {
			pausePos=_buf.getInt();
			unlockPos=_buf.getInt();
		}
				
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
		{
			_buf.putInt(pausePos);
			_buf.putInt(unlockPos);
		}

		public byte[] makeFullPackage() {
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);

			_buf.put(18);
			_buf.put(7);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		/// <summary>
		/// With a caller's buffer, the order bytes and then the body are written into it; a null
		/// buffer is ignored and nothing is written.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(18);
			_recBuf.put(7);
				
			PutUnzipBuf(_recBuf);
		}


		public byte[] makePackage() {
			int len = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}

		/// <summary>
		/// The bytes must start at pausePos, since ReadUnzipBuf reads no order bytes.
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
