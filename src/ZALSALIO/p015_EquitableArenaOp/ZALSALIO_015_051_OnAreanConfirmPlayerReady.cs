/*
 * Holds message 15_51, a single long uid. It is encoded as an 8-byte body, or as a 10-byte full
 * package headed by main order 15 and sub order 51.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p015_EquitableArenaOp
{
	/// <summary>
	/// [确认竞技场玩家是否准备好(15_51)]
	/// </summary>
	public class ZALSALIO_015_051_OnAreanConfirmPlayerReady : ALBasicProtocolPack._IALProtocolStructure
	{
		public  ZALSALIO_015_051_OnAreanConfirmPlayerReady()
		{
			// If setUid is never called, 0 is encoded as it stands; nothing here rejects it.
			uid = 0;
		}

		public byte getMainOrder()
		{
			return 15;
		}

		public byte getSubOrder()
		{
			return 51;
		}


		public long getUid()
		{ 
			return uid;
		}

		public void setUid(long _uid)
		{ 
			uid = _uid;
		}

		public int GetBufSize() 
		{
			// 8 bytes for the one long field.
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
			// The width read here must stay 8 to match putLong on the writing side and the size
			// given by GetBufSize.
			uid  = _buf.getLong();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(uid);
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
			// Null targets are ignored and nothing is written.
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

		private long	uid;	//玩家的uid

	}

}
