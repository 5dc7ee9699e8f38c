/*
 * Holds the reply to protocol 15_4: an int error code, 0 on success, then an int arena type.
 * PutUnzipBuf and ReadUnzipBuf both walk the fields in that order. The body is therefore 8 bytes,
 * and a full package with main order 15 and sub order 4 in front is 10.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p015_EquitableArenaOp
{
	/// <summary>
	/// [返回开始角斗场匹配玩家(15_4)]
	/// </summary>
	public class ZALSALIO_015_004_RetOpenEquitableArena : ALBasicProtocolPack._IALProtocolStructure
	{
		public  ZALSALIO_015_004_RetOpenEquitableArena()
		{
			errCode = 0;
			arenaType = 0;
		}

		public byte getMainOrder()
		{
			return 15;
		}

		public byte getSubOrder()
		{
			return 4;
		}


		public int getErrCode()
		{ 
			return errCode;
		}

		public void setErrCode(int _errCode)
		{ 
			errCode = _errCode;
		}


		public int getArenaType()
		{ 
			return arenaType;
		}

		public void setArenaType(int _arenaType)
		{ 
			arenaType = _arenaType;
		}

		public int GetBufSize() 
		{
			int buf_size = 8;
			return buf_size;
		}

		public int GetFullPackBufSize()
		{
			int buf_size = 10;
			return buf_size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			errCode  = _buf.getInt();
			// Must mirror the write order in PutUnzipBuf; reading arenaType first would swap the
			// two values.
			arenaType  = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(errCode);
			_buf.putInt(arenaType);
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
			// A null target makes the call do nothing, and the caller gets no signal that nothing
			// was written.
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
			// Body only, 8 bytes with no order bytes; readPackage(byte[]) expects exactly this
			// form.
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

		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}

		private int	errCode;	//错误码，0表示成功，!=0 表示错误码

		private int	arenaType;	//匹配角斗场类型

	}

}
