/*
 * Notice 16/30 that reports one activity's step state: an id, a step, a step-done time and a done
 * flag. The four fields are written in a fixed order totalling 17 bytes. makeFullPackage prefixes
 * them with the order bytes 16 and 30, and makePackage writes them bare. ReadUnzipBuf reads them
 * back in the same order, so both sides must change together.
 */
using System;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p016_ActivityOp
{
	public class ZALSALIO_016_030_OnActivitySeverStateChg:_IALProtocolStructure
	{
		private Int64  activityId;
		private int  step;
		private int  stepDoneTime;
		private Boolean  serverDoneState;
		public ZALSALIO_016_030_OnActivitySeverStateChg()
		{
			activityId=0;
			step=0;
			stepDoneTime=0;
			serverDoneState=false;
		}

		public byte getMainOrder()
		{
			return 16;
		}

		public byte getSubOrder()
		{
			return 30;
		}

		public Int64 getActivityId()
		{
			return activityId;
		}

		public void setActivityId(Int64 _activityId)
		{
			activityId = _activityId;
		}

		public int getStep()
		{
			return step;
		}

		public void setStep(int _step)
		{
			step = _step;
		}

		public int getStepDoneTime()
		{
			return stepDoneTime;
		}

		public void setStepDoneTime(int _stepDoneTime)
		{
			stepDoneTime = _stepDoneTime;
		}

		public Boolean getServerDoneState()
		{
			return serverDoneState;
		}

		public void setServerDoneState(Boolean _serverDoneState)
		{
			serverDoneState = _serverDoneState;
		}

		public int  GetBufSize()
		{
			int _ALProtocol_Size=0;
			// 8 bytes for activityId, 4 each for step and stepDoneTime, and 1 for serverDoneState,
			// giving 8 + 4 + 4 + 1 = 17.
			_ALProtocol_Size +=  17;
			return _ALProtocol_Size;
		}

		public int GetFullPackBufSize()
		{
			int _ALProtocol_Size=2;
			_ALProtocol_Size +=  17;
			return _ALProtocol_Size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			activityId = _buf.getLong();
			step = _buf.getInt();
			stepDoneTime = _buf.getInt();
			// Any nonzero byte reads as true; PutUnzipBuf writes only 0 or 1.
			serverDoneState = (_buf.get()==0?false:true);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// The write order matches the read order in ReadUnzipBuf. Changing either one alone
			// shifts every later field.
			_buf.putLong(activityId);
			_buf.putInt(step);
			_buf.putInt(stepDoneTime);
			_buf.put((byte)  (serverDoneState?1:0));
		}

		public byte[] makeFullPackage()
		{
			int iPackSize = GetBufSize() + 2;
			ALProtocolBuf _buf=ALProtocolBuf.allocate(iPackSize);
			_buf.put(16);
			_buf.put(30);
			PutUnzipBuf(_buf);
			return  _buf.getBuf();
		}

		public void  makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (null == _recBuf)
			{
				return;
			}
			_recBuf.put(16);
			_recBuf.put(30);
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
