/*
 * Builds and parses the request sent under main order 18 and sub order 6, whose body is pos
 * followed by speedUpItemId and speedUpItemCount. GetBufSize sizes the buffer that makeFullPackage
 * and makePackage allocate before PutUnzipBuf writes the fields. ReadUnzipBuf reads them back in
 * the same order. The full form prefixes the two order bytes, while the plain form and readPackage
 * deal with the body only.
 */
namespace OBLANOR.p018_SummonOp
{
public class OBLANOR_018_006_ReqSpeedUpSummon : ALBasicProtocolPack._IALProtocolStructure
{
	private int pos = 0;
	private long speedUpItemId = 0;
	private long speedUpItemCount = 0;

	public OBLANOR_018_006_ReqSpeedUpSummon() 
	{
	}

	public byte getMainOrder() 
	{
		return 18;
	}
	public byte getSubOrder() 
	{
		return 6;
	}

	public int getPos()
	{
		return this.pos;
	}
	public void setPos(int _pos)
	{
		this.pos = _pos;
	}
	public long getSpeedUpItemId()
	{
		return this.speedUpItemId;
	}
	public void setSpeedUpItemId(long _speedUpItemId)
	{
		this.speedUpItemId = _speedUpItemId;
	}
	public long getSpeedUpItemCount()
	{
		return this.speedUpItemCount;
	}
	public void setSpeedUpItemCount(long _speedUpItemCount)
	{
		this.speedUpItemCount = _speedUpItemCount;
	}

        public int GetBufSize() 
        {
            int ret = 0;
			// Worked size: 4 for pos plus 8 for each long gives a 20-byte body, and
			// GetFullPackBufSize adds 2 for the order bytes, giving 22.
			ret+=4;//pos
			ret+=8;//speedUpItemId
			ret+=8;//speedUpItemCount
            return ret;
        }
        public int GetFullPackBufSize() 
        {
			return GetBufSize () + 2;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
        {
			// Reads in the order PutUnzipBuf writes; reordering either side alone shifts every
			// later field.
			pos=_buf.getInt();
			speedUpItemId=_buf.getLong();
			speedUpItemCount=_buf.getLong();
		}
				
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
		{
			_buf.putInt(pos);
			_buf.putLong(speedUpItemId);
			_buf.putLong(speedUpItemCount);
		}

		public byte[] makeFullPackage() {
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);

			_buf.put(18);
			_buf.put(6);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(18);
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
