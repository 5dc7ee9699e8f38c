using ALBasicProtocolPack;

namespace WCGLS2GC.p001_BasicOp
{
	/// <summary>
	///  通知平台需要进行节点类型的认证 
	/// </summary>
	public class WCGLS2GC_001_050_OnNotifyNeedCheckSN : _IALProtocolStructure
	{
		/// <summary>
		/// Carries no fields, so the two head bytes alone identify the message.
		/// </summary>
		public WCGLS2GC_001_050_OnNotifyNeedCheckSN()
		{
		}

		/// <summary>
		/// get mainorder
		/// </summary>
		/// <returns>main order</returns>
		public byte getMainOrder()
		{
			// Main order 1 with sub order 50 identifies this message in the two head bytes.
			return 1;
		}

		/// <summary>
		/// get suborder
		/// </summary>
		/// <returns>sub order</returns>
		public byte getSubOrder()
		{
			return 50;
		}

		/// <summary>
		/// maic get size of buf the package need
		/// exclude head.
		/// </summary>
		public int GetBufSize()
		{
			// Empty body, so makePackage allocates a zero-size buffer and a full package is
			// exactly 2 bytes.
			int iBufSize = 0;
			return iBufSize;
		}

		public int GetFullPackBufSize()
		{
			int iBufSize = 0;
			//include head.
			iBufSize += sizeof(byte);
			iBufSize += sizeof(byte);
			return iBufSize;
		}

		/// <summary>
		/// read un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
		}

		/// <summary>
		/// put un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
		}

		// make a fully packet buf
		public byte[] makeFullPackage()
		{
			int iBufSize;
			// get size */
			iBufSize = this.GetBufSize();
			// include head len */
			iBufSize += sizeof(byte);
			// Only the two head bytes are written, because PutUnzipBuf adds nothing.
			iBufSize += sizeof(byte);
			// allocate mem */
			ALProtocolBuf buf = ALProtocolBuf.allocate(iBufSize);
			
			// put protocol head order */
			buf.put(this.getMainOrder());
			buf.put(this.getSubOrder());
			
			// put protocol body */
			this.PutUnzipBuf(buf);
			
			// return */
			return buf.getBuf();
		}

		// make a fully packet buf
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer writes nothing and does not throw.
			if(_recBuf == null)
			{
				return;
			}
			
			// put protocol head order */
			_recBuf.put(this.getMainOrder());
			_recBuf.put(this.getSubOrder());
			
			// put protocol body */
			this.PutUnzipBuf(_recBuf);
		}
	
		// make package buf
		public byte[] makePackage()
		{
			int iBufSize;
			// get size */
			iBufSize = this.GetBufSize();
			// allocate mem */
			ALProtocolBuf buf = ALProtocolBuf.allocate(iBufSize);

			// put protocol body */
			this.PutUnzipBuf(buf);
			
			// return */
			return buf.getBuf();
		}
	
		// read package buf
		public void readPackage(byte[] _buf)
		{
			//read body */
			ALProtocolBuf buf = new ALProtocolBuf(_buf);
			this.ReadUnzipBuf(buf);
		}
		
		// read package buf
		public void readPackage(ALProtocolBuf _buf)
		{
			//read body */
			this.ReadUnzipBuf(_buf);
		}
	}
}
