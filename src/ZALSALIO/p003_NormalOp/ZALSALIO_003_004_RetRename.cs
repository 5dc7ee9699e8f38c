/*
 * Carries a rename reply made of an int errCode and a newName string, serialized as the int and
 * then the string. A full package puts main order 3 and sub order 4 in front of that body.
 * GetBufSize sizes the body so makePackage and makeFullPackage can allocate it, and ReadUnzipBuf
 * must read the fields in the same order that PutUnzipBuf writes them.
 */
namespace ZALSALIO.p003_NormalOp
{
	using System;
	using ALBasicProtocolPack;

	public class ZALSALIO_003_004_RetRename : _IALProtocolStructure
	{
		//变量
		private int errCode;
		private string newName;

		
		//构造函数
		public ZALSALIO_003_004_RetRename()
		{
			errCode = 0;			
			newName = string.Empty;			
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
			return 4 ;
		}

		public int getErrCode()
		{
			return errCode;
		}

		
		public void setErrCode(int _errCode)
		{
			errCode = _errCode;
		}

		public string getNewName()
		{
			return newName;
		}

		
		public void setNewName(string _newName)
		{
			newName = _newName;
		}

		

		public int GetBufSize()
		{
			// 4 bytes for errCode; the size of the string comes from ALProtocolCommon.
			int bufSize = 4;
			bufSize += ALProtocolCommon.GetStringBufSize( newName );
			return bufSize;
		}
		
		public int GetFullPackBufSize()
		{
			int bufSize = 6;
			bufSize += ALProtocolCommon.GetStringBufSize( newName );
			return bufSize;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			errCode = _buf.getInt();
			newName = _buf.getString();
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(errCode);
			_buf.putString( newName );
		}

		//获取完整封包
		public byte[] makeFullPackage()
		{
			// The extra 2 bytes hold the order bytes 3 and 4, which are written before the body.
			Int32 pkgSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			
			buf.put(3);
			buf.put(4);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//构造完整封包
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// Null leaves nothing written.
			if( _recBuf == null ){ return;}

			_recBuf.put(3);
			_recBuf.put(4);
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
			// ReadUnzipBuf starts with errCode, so the wrapped bytes are expected to begin at the
			// body rather than at the order bytes.
			ALProtocolBuf buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
		
	}
}
