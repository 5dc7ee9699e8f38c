/*
 * Carries an errorCode, an index and a length-prefixed block of bytes, and converts them to and
 * from an ALProtocolBuf through PutUnzipBuf and ReadUnzipBuf in that field order. GetBufSize works
 * out the size from the current data array. makeFullPackage writes the order pair 11 and 1 ahead
 * of the body, while makePackage writes only the body.
 */
using UnityEngine;

namespace ZALSALIO.p011_ClientDataOp
{
	public class ZALSALIO_011_001_RetQueryClientData:ALBasicProtocolPack._IALProtocolStructure
	{
		private int errorCode;
		private int index;
		private byte[] data;
		
		public ZALSALIO_011_001_RetQueryClientData()
		{
			errorCode = 0;
			index = 0;
			data = null;
		}

		public byte getMainOrder()
		{
			return 11;
		}
		public byte getSubOrder()
		{
			return 1;
		}
		public int getErrorCode()
		{
			return errorCode;
		}
		
		public void setErrorCode(int _errorCode)
		{
			this.errorCode = _errorCode;
		}
		
		public int getIndex()
		{
			return index;
		}
		
		public void setIndex(int _index)
		{
			this.index = _index;
		}
		
		public byte[] getData()
		{
			return data;
		}
		
		/// <summary>
		/// The array is stored as given, not copied, so later changes to it reach the bytes that
		/// are serialized.
		/// </summary>
		public void setData(byte[] _data)
		{
			this.data = _data;
		}
		

		public int GetBufSize ()
		{
			int	_returnValue = 0; 

			_returnValue += 4; 	// errorCode ;
  			_returnValue += 4; 	// index ;
			{
				// A 4-byte length prefix is counted whether or not data is set. For example, 10
				// bytes of data give 4 + 4 + 4 + 10 = 22, or 24 as a full package.
				_returnValue += 4;			// data size;

				// A null array adds only the prefix, so the body is then 12 bytes.
				if (null != data)
				{
					_returnValue += data.Length ;
				}
			}

			return _returnValue;
		}

		public int GetFullPackBufSize ()
		{
			int	_returnValue = 0; 

			_returnValue += 4; 	// errorCode ;
  			_returnValue += 4; 	// index ;
			{
				_returnValue += 4;			// data size;

				if (null != data)
				{
					_returnValue += data.Length ;
				}
			}
			_returnValue += 2;	// protocol head size

			return _returnValue;
		}

		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.errorCode = _buf.getInt();
			this.index = _buf.getInt();
			// The array is replaced with whatever getByteBuffer returns, and the previous contents
			// are not kept.
			this.data = _buf.getByteBuffer();
		}

		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.errorCode);
			_buf.putInt(this.index);
			_buf.putByteBuffer(this.data);
		}

		public byte[] makeFullPackage()
		{
		    int	bufSize = GetBufSize() + 2;
			
			ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			buf.put(getMainOrder());
			buf.put(getSubOrder());
			
			PutUnzipBuf(buf);

			return buf.getBuf();
		}
		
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
		/// Reads from errorCode onward, so the input must be a body without the two order bytes.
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
