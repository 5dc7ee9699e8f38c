/*
 * Carries an icon change reply of an int errorCode and a long newIcon, serialized in that order.
 * Full packages put main order 3 and sub order 11 in front, and the body size is fixed.
 */
namespace ZALSALIO.p003_NormalOp
{
	using System;
	using ALBasicProtocolPack;

	public class ZALSALIO_003_011_RetChangeIcon : _IALProtocolStructure
	{
		//变量
		private int errorCode;
		private long newIcon;

		
		//构造函数
		public ZALSALIO_003_011_RetChangeIcon()
		{
			errorCode = 0;			
			newIcon = 0;			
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
			return 11 ;
		}

		public int getErrorCode()
		{
			return errorCode;
		}

		
		public void setErrorCode(int _errorCode)
		{
			errorCode = _errorCode;
		}

		public long getNewIcon()
		{
			return newIcon;
		}

		
		public void setNewIcon(long _newIcon)
		{
			newIcon = _newIcon;
		}

		

		public int GetBufSize()
		{
			// 4 bytes for errorCode plus 8 bytes for newIcon.
			int bufSize = 12;
			return bufSize;
		}
		
		public int GetFullPackBufSize()
		{
			// The 12-byte body plus the two order bytes.
			int bufSize = 14;
			return bufSize;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// Reads the int and then the long, the same order PutUnzipBuf writes them; swapping
			// them would misread every byte.
			errorCode = _buf.getInt();
			newIcon = _buf.getLong();
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(errorCode);
			_buf.putLong(newIcon);
		}

		//获取完整封包
		public byte[] makeFullPackage()
		{
			// Allocates 14 bytes: the two order bytes 3 and 11, followed by the 12-byte body.
			Int32 pkgSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			
			buf.put(3);
			buf.put(11);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//构造完整封包
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// Nothing is written when the buffer is null.
			if( _recBuf == null ){ return;}

			_recBuf.put(3);
			_recBuf.put(11);
			PutUnzipBuf(_recBuf);
		}
		
		//获取封包
		public byte[] makePackage()
		{
			// Body only, 12 bytes, without the order bytes.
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
