using ALBasicProtocolPack;

namespace WCGLS2GC.p001_BasicOp
{
	/// <summary>
	/// 通知客户端，服务器已经分配了新的登陆Token
	/// </summary>
	public class WCGLS2GC_001_051_OnNotifyNewLoginToken : _IALProtocolStructure
	{
		private string token;

		public WCGLS2GC_001_051_OnNotifyNewLoginToken()
		{
			// Starts as an empty string rather than null, so sizing and writing have a string
			// before any read or set.
			token = string.Empty;
		}

		/// <summary>
		/// get mainorder
		/// </summary>
		/// <returns>main order</returns>
		public byte getMainOrder()
		{
			// Main order 1 with sub order 51 identifies this message in the two head bytes.
			return 1;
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
		/// get token value
		/// </summary>
		/// <returns> the value of token </returns>
		public string getToken()
		{
			return this.token;
		}

		/// <summary>
		/// set token value
		/// </summary>
		public void setToken(string _token)
		{
			this.token = _token;
		}

		/// <summary>
		/// maic get size of buf the package need
		/// exclude head.
		/// </summary>
		public int GetBufSize()
		{
			int iBufSize = 0;
			// Size depends on the token, so it comes from ALProtocolCommon rather than a fixed
			// count.
			iBufSize += ALProtocolCommon.GetStringBufSize(this.token);
			return iBufSize;
		}

		public int GetFullPackBufSize()
		{
			int iBufSize = 0;
			//include head.
			iBufSize += sizeof(byte);
			iBufSize += sizeof(byte);
			// Same string size plus the two head bytes.
			iBufSize += ALProtocolCommon.GetStringBufSize(this.token);
			return iBufSize;
		}

		/// <summary>
		/// read un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// getString, putString and GetStringBufSize must stay consistent, or the allocated
			// size will not match the bytes written.
			this.token = _buf.getString();
		}

		/// <summary>
		/// put un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putString(this.token);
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
			// A null buffer writes nothing.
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
