using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p021_RechargeOp
{
	/// <summary>
	/// 玩家某个限时礼包的信息发生变化
	/// </summary>
	public class ZALSALIO_021_051_OnLimitedGoodUpdated : _IALProtocolStructure
	{
		/// <summary>
		/// Created in the constructor so ReadUnzipBuf can fill it in place.
		/// </summary>
		private ZALSALIO_RechargedLimitGood goodInfo;

		public ZALSALIO_021_051_OnLimitedGoodUpdated()
		{
			goodInfo = new ZALSALIO_RechargedLimitGood ();
		}

		/// <summary>
		/// get mainorder
		/// </summary>
		/// <returns>main order</returns>
		public byte getMainOrder()
		{
			// Main order 21 with sub order 51 identifies this message in the two head bytes.
			return 21;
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
		/// get goodInfo value
		/// </summary>
		/// <returns> the value of goodInfo </returns>
		public ZALSALIO_RechargedLimitGood getGoodInfo()
		{
			return this.goodInfo;
		}

		/// <summary>
		/// set goodInfo value
		/// </summary>
		public void setGoodInfo(ZALSALIO_RechargedLimitGood _goodInfo)
		{
			this.goodInfo = _goodInfo;
		}

		/// <summary>
		/// maic get size of buf the package need
		/// exclude head.
		/// </summary>
		public int GetBufSize()
		{
			int iBufSize = 0;
			iBufSize += sizeof(int);
			// A 4-byte length prefix plus a fixed 20-byte good body gives 24, or 26 with the head.
			iBufSize += 20;
			return iBufSize;
		}

		public int GetFullPackBufSize()
		{
			int iBufSize = 0;
			//include head.
			iBufSize += sizeof(byte);
			iBufSize += sizeof(byte);
			iBufSize += sizeof(int);
			iBufSize += 20;
			return iBufSize;
		}

		/// <summary>
		/// read un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			int _goodInfoPackLen = _buf.getInt();
			int _goodInfoBegin = _buf.getCurPos();
			// Fills the existing object rather than creating one, so a reference taken earlier
			// from getGoodInfo sees the new values.
			this.goodInfo.ReadUnzipBuf (_buf);
			// Skip to the end given by the prefix, whatever the good's reader consumed.
			_buf.setPosition (_goodInfoBegin + _goodInfoPackLen);
		}

		/// <summary>
		/// put un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// The prefix comes from the good's own GetBufSize. It must equal the 20 counted in
			// GetBufSize for the allocated buffer to fit.
			_buf.putInt (goodInfo.GetBufSize());
			goodInfo.PutUnzipBuf (_buf);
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
