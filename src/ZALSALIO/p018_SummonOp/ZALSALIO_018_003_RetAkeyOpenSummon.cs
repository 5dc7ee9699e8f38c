/*
 * Reply 18/3 that carries one 4-byte error code, which starts at 0. makeFullPackage allocates 2 +
 * 4 = 6 bytes and writes 18, 3 and the code. makePackage writes only the code, and both
 * readPackage overloads read it with ReadUnzipBuf.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p018_SummonOp
{
	public class ZALSALIO_018_003_RetAkeyOpenSummon:_IALProtocolStructure
	{
		private int  errCode;
		public ZALSALIO_018_003_RetAkeyOpenSummon()
		{
			errCode=0;
		}

		public byte getMainOrder()
		{
			return 18;
		}

		public byte getSubOrder()
		{
			return 3;
		}

		public int getErrCode()
		{
			return errCode;
		}

		public void setErrCode(int _errCode)
		{
			errCode = _errCode;
		}

		public int  GetBufSize()
		{
			int _ALProtocol_Size=0;
			_ALProtocol_Size +=  4;
			return _ALProtocol_Size;
		}

		public int GetFullPackBufSize()
		{
			int _ALProtocol_Size=2;
			_ALProtocol_Size +=  4;
			return _ALProtocol_Size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			errCode = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(errCode);
		}

		public byte[] makeFullPackage()
		{
			int iPackSize = GetBufSize() + 2;
			ALProtocolBuf _buf=ALProtocolBuf.allocate(iPackSize);
			_buf.put(18);
			_buf.put(3);
			PutUnzipBuf(_buf);
			return  _buf.getBuf();
		}

		public void  makeFullPackage(ALProtocolBuf _recBuf)
		{
			// Returns without writing when the buffer is null. Otherwise the order bytes and code
			// are appended at the buffer's current position.
			if (null == _recBuf)
			{
				return;
			}
			_recBuf.put(18);
			_recBuf.put(3);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int iPackSize = GetBufSize();
			ALProtocolBuf _buf=ALProtocolBuf.allocate(iPackSize);
			PutUnzipBuf(_buf);
			return  _buf.getBuf();
		}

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
