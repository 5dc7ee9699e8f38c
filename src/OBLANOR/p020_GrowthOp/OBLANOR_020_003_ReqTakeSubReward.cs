/*
 * Builds and parses the request under main order 20 and sub order 3 that carries one long,
 * subTaskId. GetBufSize counts its 8 bytes, so makePackage allocates 8 and makeFullPackage
 * allocates 10 with the order bytes in front. PutUnzipBuf writes the id, and ReadUnzipBuf sets it
 * back from a buffer already positioned at the body.
 */
namespace OBLANOR.p020_GrowthOp
{
public class OBLANOR_020_003_ReqTakeSubReward : ALBasicProtocolPack._IALProtocolStructure
{
	private long subTaskId = 0;

	public OBLANOR_020_003_ReqTakeSubReward() 
	{
	}

	public byte getMainOrder() 
	{
		return 20;
	}
	public byte getSubOrder() 
	{
		return 3;
	}

	public long getSubTaskId()
	{
		return this.subTaskId;
	}
	/// <summary>
	/// Set this before makePackage or makeFullPackage, which write whatever value the field holds,
	/// 0 by default.
	/// </summary>
	public void setSubTaskId(long _subTaskId)
	{
		this.subTaskId = _subTaskId;
	}

        public int GetBufSize() 
        {
            int ret = 0;
			ret+=8;//subTaskId
            return ret;
        }
        public int GetFullPackBufSize() 
        {
			return GetBufSize () + 2;
        }

        /// <summary>
        /// No order bytes are read here, so a full package must have its first two bytes consumed
        /// before this call.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
        {
			subTaskId=_buf.getLong();
		}
				
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) 
		{
			_buf.putLong(subTaskId);
		}

		public byte[] makeFullPackage() {
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);

			_buf.put(20);
			_buf.put(3);
			PutUnzipBuf(_buf);

			return _buf.getBuf();
		}
		
	
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
					return;
			}

			_recBuf.put(20);
			_recBuf.put(3);
				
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
