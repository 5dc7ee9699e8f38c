using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p021_RechargeOp
{
	/// <summary>
	/// 返回玩家已经充值的限时礼品列表
	/// </summary>
	public class ZALSALIO_021_001_RetLimitedGoods : _IALProtocolStructure
	{
		/// <summary>
		/// Never null after construction. ReadUnzipBuf appends to whatever entries it already
		/// holds.
		/// </summary>
		private List<ZALSALIO_RechargedLimitGood> goods;

		public ZALSALIO_021_001_RetLimitedGoods()
		{
			goods = new List<ZALSALIO_RechargedLimitGood> ();
		}

		/// <summary>
		/// get mainorder
		/// </summary>
		/// <returns>main order</returns>
		public byte getMainOrder()
		{
			// Main order 21 with sub order 1 identifies this message in the two head bytes.
			return 21;
		}

		/// <summary>
		/// get suborder
		/// </summary>
		/// <returns>sub order</returns>
		public byte getSubOrder()
		{
			return 1;
		}

		/// <summary>
		/// get goods value
		/// </summary>
		/// <returns> the value of goods </returns>
		public List<ZALSALIO_RechargedLimitGood> getGoods()
		{
			return this.goods;
		}

		/// <summary>
		/// add value to goods
		/// </summary>
		public void addGoods(ZALSALIO_RechargedLimitGood _goods)
		{
			this.goods.Add (_goods);
		}

		/// <summary>
		/// maic get size of buf the package need
		/// exclude head.
		/// </summary>
		public int GetBufSize()
		{
			int iBufSize = 0;
			iBufSize += sizeof(short);
			// Body is a 2-byte count, then per good a 4-byte length prefix and a fixed 20-byte
			// body. With 2 goods: 2 + 2 * 24 = 50.
			iBufSize += this.goods.Count * (sizeof(int) + 20);
			return iBufSize;
		}

		public int GetFullPackBufSize()
		{
			int iBufSize = 0;
			//include head.
			iBufSize += sizeof(byte);
			// Body size plus the two head bytes, so 2 goods give 52.
			iBufSize += sizeof(byte);
			iBufSize += sizeof(short);
			iBufSize += this.goods.Count * (sizeof(int) + 20);
			return iBufSize;
		}

		/// <summary>
		/// read un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// A zero or negative count reads no goods.
			short ShortOfGoods = _buf.getShort();
			for (int i = 0; i < ShortOfGoods; ++i) {
				ZALSALIO_RechargedLimitGood objGoods = new ZALSALIO_RechargedLimitGood ();
				int _goodsPackLen = _buf.getInt();
				int _goodsBegin = _buf.getCurPos();
				objGoods.ReadUnzipBuf (_buf);
				// Continue from the prefixed length, so each good starts where the writer put it.
				_buf.setPosition (_goodsBegin + _goodsPackLen);
				this.goods.Add (objGoods);
			}
		}

		/// <summary>
		/// put un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putShort ((short)this.goods.Count);
			for (int i = 0; i < this.goods.Count; i++) {
				// The prefix is the good's own GetBufSize. It must equal the 20 counted above for
				// the allocated buffer to fit.
				_buf.putInt (this.goods [i].GetBufSize ()); 
				this.goods [i].PutUnzipBuf (_buf);
			}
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
