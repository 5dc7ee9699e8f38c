/*
 * Holds the 16/11 reply payload, a list of Common_AchieveInfo entries. It is written as a 16-bit
 * count followed by each entry as a 4-byte length and its body. Entries are added with
 * addAchieveInfoList before packing. makeFullPackage puts the order bytes 16 and 11 in front, and
 * makePackage omits them. ReadUnzipBuf reads the same layout and appends what it parses.
 */
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p016_ActivityOp
{
	public class ZALSALIO_016_011_RetAchieveData:_IALProtocolStructure
	{
		private List<Common_AchieveInfo> achieveInfoList;
		public ZALSALIO_016_011_RetAchieveData()
		{
			achieveInfoList =new List<Common_AchieveInfo>();
		}

		public byte getMainOrder()
		{
			return 16;
		}

		public byte getSubOrder()
		{
			return 11;
		}

		public List<Common_AchieveInfo> getAchieveInfoList()
		{
			return achieveInfoList;
		}

		public void addAchieveInfoList(Common_AchieveInfo _achieveInfoList)
		{
			achieveInfoList.Add(_achieveInfoList);
		}

		public int  GetBufSize()
		{
			int _ALProtocol_Size=0;
			_ALProtocol_Size += 2;
			// A fixed 25 bytes is counted per entry, and the allocated buffer is sized from it.
			// The figure has to cover the 4-byte length and the body written for each entry. Two
			// entries give 2 + 2 * 25 = 52 bytes.
			_ALProtocol_Size +=  (achieveInfoList.Count * 25) ;
			return _ALProtocol_Size;
		}

		public int GetFullPackBufSize()
		{
			int _ALProtocol_Size=2;
			_ALProtocol_Size += 2;
			_ALProtocol_Size +=  (achieveInfoList.Count * 25) ;
			return _ALProtocol_Size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			short achieveInfoListSize = _buf.getShort();
			// The loop runs as many times as the 16-bit count read first; a count of zero or less
			// reads nothing.
			for(int achieveInfoList_loop=0;achieveInfoList_loop<achieveInfoListSize;achieveInfoList_loop++)
			{
				Common_AchieveInfo nAchieveInfoList;
				nAchieveInfoList=new Common_AchieveInfo();
				int nAchieveInfoListPackSize  = _buf.getInt();
				int nAchieveInfoListPackPos   = _buf.getCurPos();
				nAchieveInfoList.ReadUnzipBuf(_buf);
				// Skips to the end of the entry as declared by its length prefix, whatever the
				// entry's reader consumed, so the next prefix lines up.
				_buf.setPosition(nAchieveInfoListPackPos + nAchieveInfoListPackSize);
				achieveInfoList.Add(nAchieveInfoList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putShort((short)  achieveInfoList.Count);
			for(int achieveInfoList_loop=0;achieveInfoList_loop<achieveInfoList.Count;achieveInfoList_loop++)
			{
				_buf.putInt(achieveInfoList[achieveInfoList_loop].GetBufSize());
				achieveInfoList[achieveInfoList_loop].PutUnzipBuf(_buf);
			}
		}

		public byte[] makeFullPackage()
		{
			int iPackSize = GetBufSize() + 2;
			ALProtocolBuf _buf=ALProtocolBuf.allocate(iPackSize);
			_buf.put(16);
			_buf.put(11);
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
			_recBuf.put(11);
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
