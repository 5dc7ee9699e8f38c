/*
 * Holds message 15_52: a long uid followed by a Common_Lineup framed by an int byte length. Unlike
 * the fixed-size messages in this group, GetBufSize asks the lineup for its size, so the body
 * grows with the lineup. PutUnzipBuf writes uid, length and lineup in that order, and ReadUnzipBuf
 * reads them back the same way.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p015_EquitableArenaOp
{
	/// <summary>
	/// [确认竞技场阵型是否被修改(15_52)]
	/// </summary>
	public class ZALSALIO_015_052_OnAreanConfirmMemberLineupChged : ALBasicProtocolPack._IALProtocolStructure
	{
		public  ZALSALIO_015_052_OnAreanConfirmMemberLineupChged()
		{
			uid = 0;
			lineupInfo = new Common.Common_Lineup();
		}

		public byte getMainOrder()
		{
			return 15;
		}

		public byte getSubOrder()
		{
			return 52;
		}


		public long getUid()
		{ 
			return uid;
		}

		public void setUid(long _uid)
		{ 
			uid = _uid;
		}


		public Common.Common_Lineup getLineupInfo()
		{ 
			return lineupInfo;
		}

		public void setLineupInfo(Common.Common_Lineup _lineupInfo)
		{ 
			lineupInfo = _lineupInfo;
		}

		public int GetBufSize() 
		{
			int buf_size = 8;
			// 8 for uid, 4 for the length prefix, plus the lineup's own size. A lineup of 30 bytes
			// gives 8 + 4 + 30 = 42, and GetFullPackBufSize then gives 44.
			buf_size += 4 + lineupInfo.GetBufSize();
			return buf_size;
		}

		public int GetFullPackBufSize()
		{
			int buf_size = 10;
			buf_size += 4 + lineupInfo.GetBufSize();
			return buf_size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			uid  = _buf.getLong();
			{
				int _lineupInfo_size  = _buf.getInt();
				int _lineupInfo_buf_pos  = _buf.getCurPos();
				lineupInfo.ReadUnzipBuf(_buf);
				// Seeks to the end the prefix named, so any trailing lineup bytes this reader does
				// not decode are skipped.
				_buf.setPosition(_lineupInfo_buf_pos + _lineupInfo_size);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(uid);
			// Throws NullReferenceException if setLineupInfo was given null; GetBufSize would
			// already have thrown on the same field.
			_buf.putInt(lineupInfo.GetBufSize());
			lineupInfo.PutUnzipBuf(_buf);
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

		private long	uid;	//玩家的uid

		private Common.Common_Lineup lineupInfo;	//阵容

	}

}
