/*
 * Notice 16/41 that carries an updated Common_AchieveInfo and a list of ZALSALIO_UniformItem
 * rewards. The info is written as a 4-byte length plus its body. A 16-bit reward count follows,
 * then each reward as a 4-byte length plus its body. ReadUnzipBuf fills the info object and the
 * list that the constructor created. makeFullPackage writes the order bytes 16 and 41 ahead of the
 * payload.
 */
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p016_ActivityOp
{
	public class ZALSALIO_016_041_OnAchieveDoneInfo:_IALProtocolStructure
	{
		private Common_AchieveInfo  newAchieveInfo;
		private List<ZALSALIO_UniformItem> rewardList;
		public ZALSALIO_016_041_OnAchieveDoneInfo()
		{
			newAchieveInfo=new Common_AchieveInfo();
			rewardList =new List<ZALSALIO_UniformItem>();
		}

		public byte getMainOrder()
		{
			return 16;
		}

		public byte getSubOrder()
		{
			return 41;
		}

		public Common_AchieveInfo getNewAchieveInfo()
		{
			return newAchieveInfo;
		}

		public void setNewAchieveInfo(Common_AchieveInfo _newAchieveInfo)
		{
			newAchieveInfo = _newAchieveInfo;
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
			// 25 is the fixed allowance for newAchieveInfo, 2 is the reward count, and 20 is
			// allowed for each reward. Two rewards give 25 + 2 + 40 = 67 payload bytes, or 69 with
			// the order bytes.
			_ALProtocol_Size +=  25;
			_ALProtocol_Size += 2;
			_ALProtocol_Size +=  (rewardList.Count * 20) ;
			return _ALProtocol_Size;
		}

		public int GetFullPackBufSize()
		{
			int _ALProtocol_Size=2;
			_ALProtocol_Size +=  25;
			_ALProtocol_Size += 2;
			_ALProtocol_Size +=  (rewardList.Count * 20) ;
			return _ALProtocol_Size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// The prefix is read before the body so the position can be set to its end afterwards.
			// This keeps the reward count aligned whatever the info's reader consumes.
			int newAchieveInfoPackSize  = _buf.getInt();
			int newAchieveInfoPackPos   = _buf.getCurPos();
			// Fills the instance already held rather than creating one, so a reference taken
			// earlier through getNewAchieveInfo sees the parsed values.
			newAchieveInfo.ReadUnzipBuf(_buf);
			_buf.setPosition(newAchieveInfoPackPos + newAchieveInfoPackSize);
			short rewardListSize = _buf.getShort();
			// A count of zero or less reads no rewards. Parsed rewards are appended to those
			// already present.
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
			// Writes the info's own GetBufSize as its length. The reader uses this value to skip
			// to the reward count.
			_buf.putInt(newAchieveInfo.GetBufSize());
			newAchieveInfo.PutUnzipBuf(_buf);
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
			_buf.put(41);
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
			_recBuf.put(41);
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
