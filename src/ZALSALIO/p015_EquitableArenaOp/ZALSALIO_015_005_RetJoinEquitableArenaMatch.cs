/*
 * Holds the reply to protocol 15_5 as one int error code, 0 meaning success. It is encoded as a
 * 4-byte body, or as a 6-byte full package led by main order 15 and sub order 5.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p015_EquitableArenaOp
{
	/// <summary>
	/// [请求加入角斗场匹配返回协议(15_5)]
	/// </summary>
	public class ZALSALIO_015_005_RetJoinEquitableArenaMatch : ALBasicProtocolPack._IALProtocolStructure
	{
		public  ZALSALIO_015_005_RetJoinEquitableArenaMatch()
		{
			// With the default of 0, a freshly built reply encodes success until setErrCode is
			// called.
			errCode = 0;
		}

		public byte getMainOrder()
		{
			return 15;
		}

		public byte getSubOrder()
		{
			return 5;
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
			int buf_size = 4;
			return buf_size;
		}

		public int GetFullPackBufSize()
		{
			int buf_size = 6;
			return buf_size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			errCode  = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(errCode);
		}

		public byte[] makeFullPackage()
		{
			int buf_size = GetBufSize() + 2;
			ALProtocolBuf rec_buf = ALProtocolBuf.allocate(buf_size);
			rec_buf.put(getMainOrder());	//写入主协议
			rec_buf.put(getSubOrder());	//写入子协议

			PutUnzipBuf(rec_buf);
			return rec_buf.getBuf();
		}

		/// <summary>
		/// Writes at the buffer's current position and moves it on by 6 bytes; the caller must have
		/// left that much room, for example by sizing from GetFullPackBufSize.
		/// </summary>
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if(_recBuf == null)
			{
				return;
			}
			_recBuf.put(getMainOrder());	//写入主协议
			_recBuf.put(getSubOrder());		//写入子协议
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int buf_size = GetBufSize();
			ALProtocolBuf rec_buf = ALProtocolBuf.allocate(buf_size);
			PutUnzipBuf(rec_buf);
			return rec_buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf rec_buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(rec_buf);
		}

		/// <summary>
		/// Reads from the buffer's current position, so the caller must already have consumed the
		/// two order bytes.
		/// </summary>
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}

		private int	errCode;	//错误码，0表示成功，!=0 表示错误码

	}

}
