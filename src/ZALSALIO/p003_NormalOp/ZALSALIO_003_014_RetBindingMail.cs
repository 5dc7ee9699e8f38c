/*
 * Carries a binding reply that holds only an int errCode, under main order 3 and sub order 14. The
 * body is a fixed 4 bytes and a full package is 6.
 */
namespace ZALSALIO.p003_NormalOp
{
	using System;
	using ALBasicProtocolPack;

	public class ZALSALIO_003_014_RetBindingMail : _IALProtocolStructure
	{
		//变量
		private int errCode;

		
		//构造函数
		public ZALSALIO_003_014_RetBindingMail()
		{
			errCode = 0;			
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
			return 14 ;
		}

		public int getErrCode()
		{
			return errCode;
		}

		
		public void setErrCode(int _errCode)
		{
			errCode = _errCode;
		}

		

		public int GetBufSize()
		{
			int bufSize = 4;
			return bufSize;
		}
		
		public int GetFullPackBufSize()
		{
			int bufSize = 6;
			return bufSize;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// The whole body is this one int, so readers and writers need no count or length.
			errCode = _buf.getInt();
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(errCode);
		}

		//获取完整封包
		public byte[] makeFullPackage()
		{
			// 4 + 2 = 6 bytes: the order bytes 3 and 14, then errCode.
			Int32 pkgSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			
			buf.put(3);
			buf.put(14);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//构造完整封包
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// Returns early on null and writes nothing.
			if( _recBuf == null ){ return;}

			_recBuf.put(3);
			_recBuf.put(14);
			PutUnzipBuf(_recBuf);
		}
		
		//获取封包
		public byte[] makePackage()
		{
			// makePackage yields the 4-byte body alone.
			int pkgSize = GetBufSize();
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//读取封包,传入的buf为解压后的buf
		public void readPackage(byte[] _buf)
		{
			// The array is read as a body that starts with errCode, not as a full package with
			// order bytes.
			ALProtocolBuf buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
		
	}
}
