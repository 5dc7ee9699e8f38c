/*
 * Carries the bound emailaddr string under main order 3 and sub order 15. The body is that string
 * alone, sized by ALProtocolCommon.GetStringBufSize.
 */
namespace ZALSALIO.p003_NormalOp
{
	using System;
	using ALBasicProtocolPack;

	public class ZALSALIO_003_015_RetQueryBindingInfo : _IALProtocolStructure
	{
		//变量
		private string emailaddr;

		
		//构造函数
		public ZALSALIO_003_015_RetQueryBindingInfo()
		{
			emailaddr = string.Empty;			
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
			return 15 ;
		}

		public string getEmailaddr()
		{
			return emailaddr;
		}

		
		public void setEmailaddr(string _emailaddr)
		{
			emailaddr = _emailaddr;
		}

		

		public int GetBufSize()
		{
			// No fixed fields come before the string, so the base is 0.
			int bufSize = 0;
			bufSize += ALProtocolCommon.GetStringBufSize( emailaddr );
			return bufSize;
		}
		
		public int GetFullPackBufSize()
		{
			// A base of 2 reserves the order bytes 3 and 15 ahead of the string.
			int bufSize = 2;
			bufSize += ALProtocolCommon.GetStringBufSize( emailaddr );
			return bufSize;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// The string is read straight from the start of the body, matching the single
			// putString in PutUnzipBuf.
			emailaddr = _buf.getString();
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putString( emailaddr );
		}

		//获取完整封包
		public byte[] makeFullPackage()
		{
			// Allocates the string size plus 2, the same as GetFullPackBufSize().
			Int32 pkgSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			
			buf.put(3);
			buf.put(15);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//构造完整封包
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// No-op for null.
			if( _recBuf == null ){ return;}

			_recBuf.put(3);
			_recBuf.put(15);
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
			// Expects just the body bytes, not a package with its two order bytes.
			ALProtocolBuf buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
		
	}
}
