/*
 * Holds the reply to protocol 15_10: an int error code, 0 meaning success, followed by a
 * Common_EquitableArenaInfo. The arena info is written as an int byte length and then its own
 * body. PutUnzipBuf takes that length from the nested object's GetBufSize, and ReadUnzipBuf
 * decodes into the instance created by the constructor or passed to the setter.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p015_EquitableArenaOp
{
	/// <summary>
	/// [查询公平竞技场状态 （15_10）]
	/// </summary>
	public class ZALSALIO_015_010_RetQueryEquitableArenaInfoOfType : ALBasicProtocolPack._IALProtocolStructure
	{
		public  ZALSALIO_015_010_RetQueryEquitableArenaInfoOfType()
		{
			errCode = 0;
			equitableArena = new Common.Common_EquitableArenaInfo();
		}

		public byte getMainOrder()
		{
			return 15;
		}

		public byte getSubOrder()
		{
			return 10;
		}


		public int getErrCode()
		{ 
			return errCode;
		}

		public void setErrCode(int _errCode)
		{ 
			errCode = _errCode;
		}


		public Common.Common_EquitableArenaInfo getEquitableArena()
		{ 
			return equitableArena;
		}

		public void setEquitableArena(Common.Common_EquitableArenaInfo _equitableArena)
		{ 
			equitableArena = _equitableArena;
		}

		public int GetBufSize() 
		{
			// A fixed 34 bytes: 4 for errCode, 4 for the length prefix, and the rest for the arena
			// info. It is not recomputed from equitableArena.
			int buf_size = 34;
			return buf_size;
		}

		public int GetFullPackBufSize()
		{
			int buf_size = 36;
			return buf_size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			errCode  = _buf.getInt();
			{
				int _equitableArena_size  = _buf.getInt();
				int _equitableArena_buf_pos  = _buf.getCurPos();
				// Decodes into the existing object, so references obtained earlier through
				// getEquitableArena see the new values.
				equitableArena.ReadUnzipBuf(_buf);
				// Skips to the end named by the length prefix, keeping the buffer aligned for
				// whatever follows.
				_buf.setPosition(_equitableArena_buf_pos + _equitableArena_size);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// If setEquitableArena was given null, the call on the next line throws a
			// NullReferenceException.
			_buf.putInt(errCode);
			_buf.putInt(equitableArena.GetBufSize());
			equitableArena.PutUnzipBuf(_buf);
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

		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}

		private int	errCode;	//错误码，0表示成功，!=0 表示错误码

		private Common.Common_EquitableArenaInfo equitableArena;	//公平竞技场信息

	}

}
