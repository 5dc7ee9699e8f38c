/*
 * Carries a name check result as a single bool under main order 3 and sub order 13. That gives a
 * 1-byte body and a 3-byte full package.
 */
namespace ZALSALIO.p003_NormalOp
{
	using System;
	using ALBasicProtocolPack;

	public class ZALSALIO_003_013_RetCheckName : _IALProtocolStructure
	{
		//变量
		private bool isValid;

		
		//构造函数
		public ZALSALIO_003_013_RetCheckName()
		{
			isValid = false;			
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
			return 13 ;
		}

		public bool getIsValid()
		{
			return isValid;
		}

		
		public void setIsValid(bool _isValid)
		{
			isValid = _isValid;
		}

		

		public int GetBufSize()
		{
			int bufSize = 1;
			return bufSize;
		}
		
		public int GetFullPackBufSize()
		{
			int bufSize = 3;
			return bufSize;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// Any nonzero byte reads as true, so only 0 means false.
			isValid = _buf.get()==0?false:true;
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// True is written as 1 and false as 0, in one byte.
			_buf.put((byte)(isValid?1:0));
		}

		//获取完整封包
		public byte[] makeFullPackage()
		{
			// 1 + 2 = 3 bytes: the order bytes 3 and 13, then the bool byte.
			Int32 pkgSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			
			buf.put(3);
			buf.put(13);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//构造完整封包
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer gets nothing written.
			if( _recBuf == null ){ return;}

			_recBuf.put(3);
			_recBuf.put(13);
			PutUnzipBuf(_recBuf);
		}
		
		//获取封包
		public byte[] makePackage()
		{
			int pkgSize = GetBufSize();
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//读取封包,传入的buf为解压后的buf
		public void readPackage(byte[] _buf)
		{
			// The wrapped array is read as the body, so it should not start with the order bytes.
			ALProtocolBuf buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
		
	}
}
