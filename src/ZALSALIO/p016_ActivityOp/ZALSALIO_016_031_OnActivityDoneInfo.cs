/*
 * Notice 16/31 that carries an updated Common_ActivityInfo and a list of ZALSALIO_UniformItem
 * rewards. The info is written as a 4-byte length plus its body. After it come a 16-bit reward
 * count and each reward as a 4-byte length plus its body. The constructor creates an empty info
 * and list, which ReadUnzipBuf then fills in place. makeFullPackage adds the order bytes 16 and 31
 * ahead of the payload.
 */
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p016_ActivityOp
{
	public class ZALSALIO_016_031_OnActivityDoneInfo:_IALProtocolStructure
	{
		private Common_ActivityInfo  newActivityInfo;
		private List<ZALSALIO_UniformItem> rewardList;
		public ZALSALIO_016_031_OnActivityDoneInfo()
		{
			newActivityInfo=new Common_ActivityInfo();
			rewardList =new List<ZALSALIO_UniformItem>();
		}

		public byte getMainOrder()
		{
			return 16;
		}

		public byte getSubOrder()
		{
			return 31;
		}

		public Common_ActivityInfo getNewActivityInfo()
		{
			return newActivityInfo;
		}

		public void setNewActivityInfo(Common_ActivityInfo _newActivityInfo)
		{
			newActivityInfo = _newActivityInfo;
		}

		public List<ZALSALIO_UniformItem> getRewardList()
		{
			return rewardList;
		}

		public void addRewardList(ZALSALIO_UniformItem _rewardList)
		{
			rewardList.Add(_rewardList);
		}

		public int  GetBufSize()
		{
			int _ALProtocol_Size=0;
			// 29 is the fixed allowance for newActivityInfo, 2 is the reward count, and 20 is
			// allowed for each reward. With one reward the payload is 29 + 2 + 20 = 51 bytes, and
			// the full package is 53.
			_ALProtocol_Size +=  29;
			_ALProtocol_Size += 2;
			_ALProtocol_Size +=  (rewardList.Count * 20) ;
			return _ALProtocol_Size;
		}

		public int GetFullPackBufSize()
		{
			int _ALProtocol_Size=2;
			_ALProtocol_Size +=  29;
			_ALProtocol_Size += 2;
			_ALProtocol_Size +=  (rewardList.Count * 20) ;
			return _ALProtocol_Size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// The info's length prefix is read first, so the position can be moved past the info
			// even if its reader consumes fewer bytes.
			int newActivityInfoPackSize  = _buf.getInt();
			int newActivityInfoPackPos   = _buf.getCurPos();
			// Reads into the instance already held, either the one made by the constructor or the
			// one given to setNewActivityInfo, rather than a new one.
			newActivityInfo.ReadUnzipBuf(_buf);
			_buf.setPosition(newActivityInfoPackPos + newActivityInfoPackSize);
			short rewardListSize = _buf.getShort();
			// Rewards are appended after any already in rewardList; a count of zero or less adds
			// none.
			for(int rewardList_loop=0;rewardList_loop<rewardListSize;rewardList_loop++)
			{
				ZALSALIO_UniformItem nRewardList;
				nRewardList=new ZALSALIO_UniformItem();
				int nRewardListPackSize  = _buf.getInt();
				int nRewardListPackPos   = _buf.getCurPos();
				nRewardList.ReadUnzipBuf(_buf);
				_buf.setPosition(nRewardListPackPos + nRewardListPackSize);
				rewardList.Add(nRewardList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// The length written is the info's own GetBufSize. The reader relies on it to find the
			// reward count that follows.
			_buf.putInt(newActivityInfo.GetBufSize());
			newActivityInfo.PutUnzipBuf(_buf);
			_buf.putShort((short)  rewardList.Count);
			for(int rewardList_loop=0;rewardList_loop<rewardList.Count;rewardList_loop++)
			{
				_buf.putInt(rewardList[rewardList_loop].GetBufSize());
				rewardList[rewardList_loop].PutUnzipBuf(_buf);
			}
		}

		public byte[] makeFullPackage()
		{
			int iPackSize = GetBufSize() + 2;
			ALProtocolBuf _buf=ALProtocolBuf.allocate(iPackSize);
			_buf.put(16);
			_buf.put(31);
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
			_recBuf.put(31);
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
