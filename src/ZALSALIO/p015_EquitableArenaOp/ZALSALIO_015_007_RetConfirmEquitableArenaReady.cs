/*
 * Holds the reply to protocol 15_7: a single int error code, 0 on success. It is written and read
 * as a 4-byte body and can be wrapped with main order 15 and sub order 7.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p015_EquitableArenaOp
{
	/// <summary>
	/// [确认公平竞技场对方选手是否准备(15_7)]
	/// </summary>
	public class ZALSALIO_015_007_RetConfirmEquitableArenaReady : ALBasicProtocolPack._IALProtocolStructure
	{
		public  ZALSALIO_015_007_RetConfirmEquitableArenaReady()
		{
			errCode = 0;
		}

		public byte getMainOrder()
		{
			return 15;
		}

		public byte getSubOrder()
		{
			return 7;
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
			// 4 bytes for errCode; adding a field means updating this, GetFullPackBufSize and both
			// Unzip methods in step.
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
			// Main order, then sub order: these two leading bytes tell this package apart from the
			// others in group 15.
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
			ALProtocolBuf rec_buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(rec_buf);
		}

		/// <summary>
		/// Decodes at the current position and leaves the position just past the error code, 4
		/// bytes further on.
		/// </summary>
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}

		private int	errCode;	//错误码，0表示成功，!=0 表示错误码

	}

}
