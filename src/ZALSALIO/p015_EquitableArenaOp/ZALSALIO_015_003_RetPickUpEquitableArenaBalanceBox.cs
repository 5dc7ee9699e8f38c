/*
 * Holds the reply to protocol 15_3, whose whole body is one int error code where 0 means success.
 * PutUnzipBuf writes that body and ReadUnzipBuf reads it back. makePackage returns just the 4-byte
 * body, while makeFullPackage writes main order 15 and sub order 3 ahead of it, for 6 bytes in
 * all.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p015_EquitableArenaOp
{
	/// <summary>
	/// [领取公平竞技场奖励宝箱(15_3)]
	/// </summary>
	public class ZALSALIO_015_003_RetPickUpEquitableArenaBalanceBox : ALBasicProtocolPack._IALProtocolStructure
	{
		public  ZALSALIO_015_003_RetPickUpEquitableArenaBalanceBox()
		{
			errCode = 0;
		}

		public byte getMainOrder()
		{
			return 15;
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
			// The 2 extra bytes hold the two order bytes, so this equals GetFullPackBufSize: 4 + 2
			// = 6.
			int buf_size = GetBufSize() + 2;
			ALProtocolBuf rec_buf = ALProtocolBuf.allocate(buf_size);
			rec_buf.put(getMainOrder());	//写入主协议
			rec_buf.put(getSubOrder());	//写入子协议

			PutUnzipBuf(rec_buf);
			return rec_buf.getBuf();
		}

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
			// The array must start at the body, as produced by makePackage; the order bytes are
			// not skipped here.
			ALProtocolBuf rec_buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(rec_buf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}

		private int	errCode;	//错误码，0表示成功，!=0 表示错误码

	}

}
