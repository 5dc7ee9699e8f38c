/*
 * Holds message 15_50, whose whole body is a Common_EquitableArenaInfo framed by an int byte
 * length. PutUnzipBuf writes that length, taken from the nested object's GetBufSize, and then the
 * nested body. ReadUnzipBuf reads the length, lets the nested object decode, then moves the
 * position to the end that the length named.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p015_EquitableArenaOp
{
	/// <summary>
	/// [更新公平竞技场信息(15_50)]
	/// </summary>
	public class ZALSALIO_015_050_OnUpdateEquitableArenaInfo : ALBasicProtocolPack._IALProtocolStructure
	{
		public  ZALSALIO_015_050_OnUpdateEquitableArenaInfo()
		{
			// Created up front so that ReadUnzipBuf has an object to decode into.
			equitableArenaInfo = new Common.Common_EquitableArenaInfo();
		}

		public byte getMainOrder()
		{
			return 15;
		}

		public byte getSubOrder()
		{
			return 50;
		}


		public Common.Common_EquitableArenaInfo getEquitableArenaInfo()
		{ 
			return equitableArenaInfo;
		}

		public void setEquitableArenaInfo(Common.Common_EquitableArenaInfo _equitableArenaInfo)
		{ 
			equitableArenaInfo = _equitableArenaInfo;
		}

		public int GetBufSize() 
		{
			// Fixed at 30, which is 4 bytes less than the 15_10 reply that also carries a 4-byte
			// error code; it is not recomputed from equitableArenaInfo.
			int buf_size = 30;
			return buf_size;
		}

		public int GetFullPackBufSize()
		{
			int buf_size = 32;
			return buf_size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			{
				int _equitableArenaInfo_size  = _buf.getInt();
				// Position just after the length prefix. Adding the prefix value to it gives where
				// the next field starts, whether or not the nested read consumed exactly that many
				// bytes.
				int _equitableArenaInfo_buf_pos  = _buf.getCurPos();
				equitableArenaInfo.ReadUnzipBuf(_buf);
				_buf.setPosition(_equitableArenaInfo_buf_pos + _equitableArenaInfo_size);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(equitableArenaInfo.GetBufSize());
			equitableArenaInfo.PutUnzipBuf(_buf);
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

		private Common.Common_EquitableArenaInfo equitableArenaInfo;	//公平竞技场信息

	}

}
