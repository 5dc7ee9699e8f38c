/*
 * Holds the 16/1 reply payload, a list of Common_ActivityInfo entries. It is written as a 16-bit
 * count followed by each entry as a 4-byte length and its body. Callers fill the list through
 * addActivityInfoList. makeFullPackage then writes the order bytes 16 and 1 ahead of that payload,
 * while makePackage writes the payload alone. readPackage and ReadUnzipBuf parse the same layout
 * back and append the entries to the list.
 */
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p016_ActivityOp
{
	public class ZALSALIO_016_001_RetActivityData:_IALProtocolStructure
	{
		private List<Common_ActivityInfo> activityInfoList;
		public ZALSALIO_016_001_RetActivityData()
		{
			activityInfoList =new List<Common_ActivityInfo>();
		}

		public byte getMainOrder()
		{
			return 16;
		}

		public byte getSubOrder()
		{
			return 1;
		}

		public List<Common_ActivityInfo> getActivityInfoList()
		{
			return activityInfoList;
		}

		public void addActivityInfoList(Common_ActivityInfo _activityInfoList)
		{
			activityInfoList.Add(_activityInfoList);
		}

		public int  GetBufSize()
		{
			int _ALProtocol_Size=0;
			_ALProtocol_Size += 2;
			// A fixed 29 bytes is counted per entry. This figure sizes the buffers that
			// makeFullPackage and makePackage allocate, so it has to cover the 4-byte length and
			// the body that PutUnzipBuf writes for each entry. Three entries give 2 + 3 * 29 = 89
			// bytes.
			_ALProtocol_Size +=  (activityInfoList.Count * 29) ;
			return _ALProtocol_Size;
		}

		public int GetFullPackBufSize()
		{
			// Starts at 2 to count the main and sub order bytes that precede the payload in a full
			// package.
			int _ALProtocol_Size=2;
			_ALProtocol_Size += 2;
			_ALProtocol_Size +=  (activityInfoList.Count * 29) ;
			return _ALProtocol_Size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			short activityInfoListSize = _buf.getShort();
			// A count of zero or less reads no entries. Parsed entries are appended, so any
			// entries already in the list stay in front of them.
			for(int activityInfoList_loop=0;activityInfoList_loop<activityInfoListSize;activityInfoList_loop++)
			{
				Common_ActivityInfo nActivityInfoList;
				nActivityInfoList=new Common_ActivityInfo();
				int nActivityInfoListPackSize  = _buf.getInt();
				int nActivityInfoListPackPos   = _buf.getCurPos();
				nActivityInfoList.ReadUnzipBuf(_buf);
				// Moves to the end given by the length prefix, so bytes the entry's reader leaves
				// unread are skipped and the next length is read where the writer put it.
				_buf.setPosition(nActivityInfoListPackPos + nActivityInfoListPackSize);
				activityInfoList.Add(nActivityInfoList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putShort((short)  activityInfoList.Count);
			for(int activityInfoList_loop=0;activityInfoList_loop<activityInfoList.Count;activityInfoList_loop++)
			{
				_buf.putInt(activityInfoList[activityInfoList_loop].GetBufSize());
				activityInfoList[activityInfoList_loop].PutUnzipBuf(_buf);
			}
		}

		public byte[] makeFullPackage()
		{
			int iPackSize = GetBufSize() + 2;
			ALProtocolBuf _buf=ALProtocolBuf.allocate(iPackSize);
			_buf.put(16);
			_buf.put(1);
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
			_recBuf.put(1);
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
