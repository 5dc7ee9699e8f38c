using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p022_BuffOp
{
	/// <summary>
	/// 通知查询到添加一个BUFF
	/// </summary>
	public class ZALSALIO_022_053_OnBuffAdd : _IALProtocolStructure
	{
		/// <summary>
		/// Created in the constructor so ReadUnzipBuf can fill it in place.
		/// </summary>
		private ZALSALIO_BuffInfo buffInfo;

		public ZALSALIO_022_053_OnBuffAdd()
		{
			buffInfo = new ZALSALIO_BuffInfo ();
		}

		/// <summary>
		/// get mainorder
		/// </summary>
		/// <returns>main order</returns>
		public byte getMainOrder()
		{
			return 22;
		}

		/// <summary>
		/// get suborder
		/// </summary>
		/// <returns>sub order</returns>
		public byte getSubOrder()
		{
			// Sub order 53 alone tells this apart from the buff-updated message (22, 52), whose
			// body layout is identical.
			return 53;
		}

		/// <summary>
		/// get buffInfo value
		/// </summary>
		/// <returns> the value of buffInfo </returns>
		public ZALSALIO_BuffInfo getBuffInfo()
		{
			return this.buffInfo;
		}

		/// <summary>
		/// set buffInfo value
		/// </summary>
		public void setBuffInfo(ZALSALIO_BuffInfo _buffInfo)
		{
			this.buffInfo = _buffInfo;
		}

		/// <summary>
		/// maic get size of buf the package need
		/// exclude head.
		/// </summary>
		public int GetBufSize()
		{
			int iBufSize = 0;
			iBufSize += sizeof(int);
			// A 4-byte length prefix plus a fixed 28-byte buff body gives 32, or 34 with the head.
			iBufSize += 28;
			return iBufSize;
		}

		public int GetFullPackBufSize()
		{
			int iBufSize = 0;
			//include head.
			iBufSize += sizeof(byte);
			iBufSize += sizeof(byte);
			iBufSize += sizeof(int);
			iBufSize += 28;
			return iBufSize;
		}

		/// <summary>
		/// read un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			int _buffInfoPackLen = _buf.getInt();
			int _buffInfoBegin = _buf.getCurPos();
			// Fills the existing object, so a reference taken earlier from getBuffInfo sees the
			// new values.
			this.buffInfo.ReadUnzipBuf (_buf);
			// Skip to the end given by the prefix, whatever the buff's reader consumed.
			_buf.setPosition (_buffInfoBegin + _buffInfoPackLen);
		}

		/// <summary>
		/// put un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// The prefix comes from the buff's own GetBufSize. It must equal the 28 counted in
			// GetBufSize for the allocated buffer to fit.
			_buf.putInt (buffInfo.GetBufSize());
			buffInfo.PutUnzipBuf (_buf);
		}

		// make a fully packet buf
		public byte[] makeFullPackage()
		{
			int iBufSize;
			// get size */
			iBufSize = this.GetBufSize();
			// include head len */
			iBufSize += sizeof(byte);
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
