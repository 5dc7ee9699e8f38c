/*
 * Notice 16/32 that carries an activity id and its new counter value as two 8-byte longs, 16 bytes
 * in all. makeFullPackage prepends the order bytes 16 and 32, and makePackage writes only the two
 * longs. ReadUnzipBuf reads activityId first and then newCounter, matching the write order.
 */
using System;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p016_ActivityOp
{
	public class ZALSALIO_016_032_OnActivityCounterChged:_IALProtocolStructure
	{
		private Int64  activityId;
		private Int64  newCounter;
		public ZALSALIO_016_032_OnActivityCounterChged()
		{
			activityId=0;
			newCounter=0;
		}

		public byte getMainOrder()
		{
			return 16;
		}

		public byte getSubOrder()
		{
			return 32;
		}

		public Int64 getActivityId()
		{
			return activityId;
		}

		public void setActivityId(Int64 _activityId)
		{
			activityId = _activityId;
		}

		public Int64 getNewCounter()
		{
			return newCounter;
		}

		public void setNewCounter(Int64 _newCounter)
		{
			newCounter = _newCounter;
		}

		public int  GetBufSize()
		{
			int _ALProtocol_Size=0;
			// Two 8-byte longs, so 16 bytes. GetFullPackBufSize adds the 2 order bytes for 18.
			_ALProtocol_Size +=  16;
			return _ALProtocol_Size;
		}

		public int GetFullPackBufSize()
		{
			int _ALProtocol_Size=2;
			_ALProtocol_Size +=  16;
			return _ALProtocol_Size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			activityId = _buf.getLong();
			newCounter = _buf.getLong();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// The order must stay activityId then newCounter, as in ReadUnzipBuf, or the two
			// values swap on the other side.
			_buf.putLong(activityId);
			_buf.putLong(newCounter);
		}

		public byte[] makeFullPackage()
		{
			int iPackSize = GetBufSize() + 2;
			ALProtocolBuf _buf=ALProtocolBuf.allocate(iPackSize);
			_buf.put(16);
			_buf.put(32);
			PutUnzipBuf(_buf);
			return  _buf.getBuf();
		}

		public void  makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer makes this return without writing. Otherwise the 18 bytes are appended
			// at the buffer's current position.
			if (null == _recBuf)
			{
				return;
			}
			_recBuf.put(16);
			_recBuf.put(32);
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
