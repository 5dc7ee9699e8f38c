/*
 * Holds the reply to protocol 15_9, which carries only an int error code, 0 meaning success. The
 * body is 4 bytes, and the full package, led by main order 15 and sub order 9, is 6.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p015_EquitableArenaOp
{
	/// <summary>
	/// [取消角斗场比赛(15_9)]
	/// </summary>
	public class ZALSALIO_015_009_RetCancelArenaMatch : ALBasicProtocolPack._IALProtocolStructure
	{
		public  ZALSALIO_015_009_RetCancelArenaMatch()
		{
			errCode = 0;
		}

		public byte getMainOrder()
		{
			return 15;
		}

		public byte getSubOrder()
		{
			return 9;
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
			// Reading overwrites errCode, so a reused instance keeps no value from its previous
			// decode.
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

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// Null buffers are ignored and nothing is written.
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
			// Returns a 4-byte array with the body only; pair it with readPackage(byte[]), which
			// also expects no order bytes.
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
		/// Reads from the caller's buffer and moves its position forward.
		/// </summary>
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}

		private int	errCode;	//错误码，0表示成功，!=0 表示错误码

	}

}
