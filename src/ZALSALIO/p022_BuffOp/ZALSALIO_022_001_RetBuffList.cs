using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p022_BuffOp
{
	/// <summary>
	/// 返回BUFF列表
	/// </summary>
	public class ZALSALIO_022_001_RetBuffList : _IALProtocolStructure
	{
		/// <summary>
		/// Never null after construction. ReadUnzipBuf appends to whatever entries it already
		/// holds.
		/// </summary>
		private List<ZALSALIO_BuffInfo> buffs;

		public ZALSALIO_022_001_RetBuffList()
		{
			buffs = new List<ZALSALIO_BuffInfo> ();
		}

		/// <summary>
		/// get mainorder
		/// </summary>
		/// <returns>main order</returns>
		public byte getMainOrder()
		{
			// Main order 22 with sub order 1 identifies this message in the two head bytes.
			return 22;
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
		/// get buffs value
		/// </summary>
		/// <returns> the value of buffs </returns>
		public List<ZALSALIO_BuffInfo> getBuffs()
		{
			return this.buffs;
		}

		/// <summary>
		/// add value to buffs
		/// </summary>
		public void addBuffs(ZALSALIO_BuffInfo _buffs)
		{
			this.buffs.Add (_buffs);
		}

		/// <summary>
		/// maic get size of buf the package need
		/// exclude head.
		/// </summary>
		public int GetBufSize()
		{
			int iBufSize = 0;
			iBufSize += sizeof(short);
			// Body is a 2-byte count, then per buff a 4-byte length prefix and a fixed 28-byte
			// body. With 2 buffs: 2 + 2 * 32 = 66.
			iBufSize += this.buffs.Count * (sizeof(int) + 28);
			return iBufSize;
		}

		public int GetFullPackBufSize()
		{
			int iBufSize = 0;
			//include head.
			iBufSize += sizeof(byte);
			// Body size plus the two head bytes, so 2 buffs give 68.
			iBufSize += sizeof(byte);
			iBufSize += sizeof(short);
			iBufSize += this.buffs.Count * (sizeof(int) + 28);
			return iBufSize;
		}

		/// <summary>
		/// read un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// A zero or negative count reads no buffs.
			short ShortOfBuffs = _buf.getShort();
			for (int i = 0; i < ShortOfBuffs; ++i) {
				ZALSALIO_BuffInfo objBuffs = new ZALSALIO_BuffInfo ();
				int _buffsPackLen = _buf.getInt();
				int _buffsBegin = _buf.getCurPos();
				objBuffs.ReadUnzipBuf (_buf);
				// Continue from the prefixed length, so each buff starts where the writer put it.
				_buf.setPosition (_buffsBegin + _buffsPackLen);
				this.buffs.Add (objBuffs);
			}
		}

		/// <summary>
		/// put un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putShort ((short)this.buffs.Count);
			for (int i = 0; i < this.buffs.Count; i++) {
				// The prefix is the buff's own GetBufSize. It must equal the 28 counted above for
				// the allocated buffer to fit.
				_buf.putInt (this.buffs [i].GetBufSize ()); 
				this.buffs [i].PutUnzipBuf (_buf);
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
