using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p022_BuffOp
{
	/// <summary>
	/// 通知查询到要删除某一个BUFF
	/// </summary>
	public class ZALSALIO_022_051_OnBuffRemoved : _IALProtocolStructure
	{
		/// <summary>
		/// Id of the buff being removed. It stays 0 until read or set.
		/// </summary>
		private long bufId;

		public ZALSALIO_022_051_OnBuffRemoved()
		{
			bufId = (long)0;
		}

		/// <summary>
		/// get mainorder
		/// </summary>
		/// <returns>main order</returns>
		public byte getMainOrder()
		{
			// Main order 22 with sub order 51 identifies this message in the two head bytes.
			return 22;
		}

		/// <summary>
		/// get suborder
		/// </summary>
		/// <returns>sub order</returns>
		public byte getSubOrder()
		{
			return 51;
		}

		/// <summary>
		/// get bufId value
		/// </summary>
		/// <returns> the value of bufId </returns>
		public long getBufId()
		{
			return this.bufId;
		}

		/// <summary>
		/// set bufId value
		/// </summary>
		public void setBufId(long _bufId)
		{
			this.bufId = _bufId;
		}

		/// <summary>
		/// maic get size of buf the package need
		/// exclude head.
		/// </summary>
		public int GetBufSize()
		{
			int iBufSize = 0;
			// Body is one 8-byte long, so makePackage yields 8 bytes and a full package 10.
			iBufSize += sizeof(long);
			return iBufSize;
		}

		public int GetFullPackBufSize()
		{
			int iBufSize = 0;
			//include head.
			iBufSize += sizeof(byte);
			iBufSize += sizeof(byte);
			iBufSize += sizeof(long);
			return iBufSize;
		}

		/// <summary>
		/// read un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// Read directly, with no length prefix, unlike the messages here that carry a nested
			// structure.
			this.bufId = _buf.getLong();
		}

		/// <summary>
		/// put un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong (bufId);
		}

		// make a fully packet buf
		public byte[] makeFullPackage()
		{
			int iBufSize;
			// get size */
			iBufSize = this.GetBufSize();
			// include head len */
			iBufSize += sizeof(byte);
			// The two head bytes come before the 8-byte body.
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
