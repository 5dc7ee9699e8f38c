/*
 * Carries the result string of a GM command reply. The body is that string alone, and full
 * packages put main order 3 and sub order 5 in front of it.
 */
namespace ZALSALIO.p003_NormalOp
{
	using System;
	using ALBasicProtocolPack;

	public class ZALSALIO_003_005_RetGmCommand : _IALProtocolStructure
	{
		//变量
		private string result;

		
		//构造函数
		public ZALSALIO_003_005_RetGmCommand()
		{
			result = string.Empty;			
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
			return 5 ;
		}

		public string getResult()
		{
			return result;
		}

		
		public void setResult(string _result)
		{
			result = _result;
		}

		

		public int GetBufSize()
		{
			// There are no fixed fields, so the body size is just what GetStringBufSize reports
			// for result.
			int bufSize = 0;
			bufSize += ALProtocolCommon.GetStringBufSize( result );
			return bufSize;
		}
		
		public int GetFullPackBufSize()
		{
			// The 2 covers the order bytes 3 and 5.
			int bufSize = 2;
			bufSize += ALProtocolCommon.GetStringBufSize( result );
			return bufSize;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			result = _buf.getString();
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putString( result );
		}

		//获取完整封包
		public byte[] makeFullPackage()
		{
			// Allocating GetBufSize()+2 matches GetFullPackBufSize(), so the buffer fits both
			// order bytes and the string.
			Int32 pkgSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			
			buf.put(3);
			buf.put(5);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//构造完整封包
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// Returns without writing anything when no buffer is given.
			if( _recBuf == null ){ return;}

			_recBuf.put(3);
			_recBuf.put(5);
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
			// The array is wrapped and read as a body, so it must not include the two order bytes.
			ALProtocolBuf buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
		
	}
}
