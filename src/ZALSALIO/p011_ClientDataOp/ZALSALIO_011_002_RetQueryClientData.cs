/*
 * Carries a single errorCode as a 4-byte body, serialized by PutUnzipBuf and read back by
 * ReadUnzipBuf. makeFullPackage puts the order pair 11 and 2 in front of it. It is told apart from
 * the message with sub order 1 only by that sub order, since the class names are the same apart
 * from their numbers.
 */
using UnityEngine;

namespace ZALSALIO.p011_ClientDataOp
{
	/// <summary>
	/// 	获取客户端数据
	/// </summary>
	public class ZALSALIO_011_002_RetQueryClientData:ALBasicProtocolPack._IALProtocolStructure
	{
		private int errorCode;
		
		public ZALSALIO_011_002_RetQueryClientData()
		{
			errorCode = 0;
		}

		public byte getMainOrder()
		{
			return 11;
		}
		public byte getSubOrder()
		{
			return 2;
		}
		public int getErrorCode()
		{
			return errorCode;
		}
		
		public void setErrorCode(int _errorCode)
		{
			this.errorCode = _errorCode;
		}
		

		/// <summary>
		/// The body is only the errorCode int, 4 bytes, or 6 bytes once the two order bytes are
		/// added.
		/// </summary>
		public int GetBufSize ()
		{
			int	_returnValue = 0; 

			_returnValue += 4; 	// errorCode ;

			return _returnValue;
		}

		public int GetFullPackBufSize ()
		{
			int	_returnValue = 0; 

			_returnValue += 4; 	// errorCode ;
			_returnValue += 2;	// protocol head size

			return _returnValue;
		}

		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.errorCode = _buf.getInt();
		}

		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.errorCode);
		}

		public byte[] makeFullPackage()
		{
		    // The 2 extra bytes hold main order 11 and sub order 2, which are written ahead of
		    // errorCode.
		    int	bufSize = GetBufSize() + 2;
			
			ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			buf.put(getMainOrder());
			buf.put(getSubOrder());
			
			PutUnzipBuf(buf);

			return buf.getBuf();
		}
		
		/// <summary>
		/// The caller must supply a buffer with room for 6 bytes; a null buffer makes the method
		/// return without writing.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if (null == _recBuf)
			{
				return;
			}
			
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
		
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
		    int	bufSize = GetBufSize();
		
			ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
		
			PutUnzipBuf(buf);
			
			return buf.getBuf();
		}

		/// <summary>
		/// Reads errorCode straight from the first four bytes, so the input must not begin with the
		/// order bytes.
		/// </summary>
		public void readPackage(byte[] _buf)
		{
			 ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			 
			 ReadUnzipBuf(buf);
			 
			 return;
		}
		
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}

	}
}
