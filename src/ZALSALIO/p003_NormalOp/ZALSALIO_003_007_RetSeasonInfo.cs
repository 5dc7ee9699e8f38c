/*
 * Carries a season reply of two ints, seasonId and remainSec, written in that order. Full packages
 * put main order 3 and sub order 7 in front. The body has no variable parts, so its size is
 * constant.
 */
namespace ZALSALIO.p003_NormalOp
{
	using System;
	using ALBasicProtocolPack;

	public class ZALSALIO_003_007_RetSeasonInfo : _IALProtocolStructure
	{
		//变量
		private int seasonId;
		private int remainSec;

		
		//构造函数
		public ZALSALIO_003_007_RetSeasonInfo()
		{
			seasonId = 0;			
			remainSec = 0;			
		}


		/// <summary>
		/// 主序号
		/// </summary>
		public byte getMainOrder()
		{
			return 3 ;
		}
		/// <summary>
		/// 子序号
		/// </summary>
		public byte getSubOrder()
		{
			return 7 ;
		}

		public int getSeasonId()
		{
			return seasonId;
		}

		
		public void setSeasonId(int _seasonId)
		{
			seasonId = _seasonId;
		}

		public int getRemainSec()
		{
			return remainSec;
		}

		
		public void setRemainSec(int _remainSec)
		{
			remainSec = _remainSec;
		}

		

		public int GetBufSize()
		{
			// Two 4-byte ints give a fixed 8-byte body.
			int bufSize = 8;
			return bufSize;
		}
		
		public int GetFullPackBufSize()
		{
			// The 8-byte body plus the two order bytes.
			int bufSize = 10;
			return bufSize;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// The read order must match PutUnzipBuf: seasonId first, then remainSec.
			seasonId = _buf.getInt();
			remainSec = _buf.getInt();
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(seasonId);
			_buf.putInt(remainSec);
		}

		//获取完整封包
		public byte[] makeFullPackage()
		{
			Int32 pkgSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			
			buf.put(3);
			buf.put(7);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//构造完整封包
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer makes this a no-op.
			if( _recBuf == null ){ return;}

			_recBuf.put(3);
			_recBuf.put(7);
			PutUnzipBuf(_recBuf);
		}
		
		//获取封包
		public byte[] makePackage()
		{
			// makePackage yields just the 8 body bytes; makeFullPackage yields 10, with the order
			// bytes in front.
			int pkgSize = GetBufSize();
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//读取封包,传入的buf为解压后的buf
		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
		
	}
}
