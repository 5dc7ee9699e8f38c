/*
 * The payload is a 16-bit entry count followed by each ZALSALIO_SummonInfo as a 4-byte length and
 * its body. Entries are added through addSummonInfoList before packing. makeFullPackage allocates
 * GetBufSize() + 2 bytes and writes the order bytes 18 and 1 first, and makePackage writes the
 * payload alone. ReadUnzipBuf reads the same layout and appends each parsed entry to the list.
 */
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p018_SummonOp
{
	/// <summary>
	/// Reply message 18/1 that carries a list of ZALSALIO_SummonInfo. Each entry is
	/// length-prefixed.
	/// </summary>
	public class ZALSALIO_018_001_RetSummonList:_IALProtocolStructure
	{
		private List<ZALSALIO_SummonInfo> summonInfoList;
		public ZALSALIO_018_001_RetSummonList()
		{
			summonInfoList =new List<ZALSALIO_SummonInfo>();
		}

		public byte getMainOrder()
		{
			return 18;
		}

		public byte getSubOrder()
		{
			return 1;
		}

		public List<ZALSALIO_SummonInfo> getSummonInfoList()
		{
			return summonInfoList;
		}

		public void addSummonInfoList(ZALSALIO_SummonInfo _summonInfoList)
		{
			summonInfoList.Add(_summonInfoList);
		}

		public int  GetBufSize()
		{
			int _ALProtocol_Size=0;
			_ALProtocol_Size += 2;
			// A fixed 24 bytes is counted per entry, and the allocated buffer is sized from this.
			// It has to cover the 4-byte length and the body written for each entry. Four entries
			// give 2 + 4 * 24 = 98 bytes.
			_ALProtocol_Size +=  (summonInfoList.Count * 24) ;
			return _ALProtocol_Size;
		}

		public int GetFullPackBufSize()
		{
			int _ALProtocol_Size=2;
			_ALProtocol_Size += 2;
			_ALProtocol_Size +=  (summonInfoList.Count * 24) ;
			return _ALProtocol_Size;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			short summonInfoListSize = _buf.getShort();
			// The loop count is the 16-bit value read first; zero or a negative value reads no
			// entries.
			for(int summonInfoList_loop=0;summonInfoList_loop<summonInfoListSize;summonInfoList_loop++)
			{
				ZALSALIO_SummonInfo nSummonInfoList;
				nSummonInfoList=new ZALSALIO_SummonInfo();
				int nSummonInfoListPackSize  = _buf.getInt();
				int nSummonInfoListPackPos   = _buf.getCurPos();
				nSummonInfoList.ReadUnzipBuf(_buf);
				// Moves to the end of the entry as given by its length prefix, so unread trailing
				// bytes of an entry do not shift the next one.
				_buf.setPosition(nSummonInfoListPackPos + nSummonInfoListPackSize);
				summonInfoList.Add(nSummonInfoList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// The count is cast to a 16-bit short before the entries are written, matching the
			// getShort in ReadUnzipBuf.
			_buf.putShort((short)  summonInfoList.Count);
			for(int summonInfoList_loop=0;summonInfoList_loop<summonInfoList.Count;summonInfoList_loop++)
			{
				_buf.putInt(summonInfoList[summonInfoList_loop].GetBufSize());
				summonInfoList[summonInfoList_loop].PutUnzipBuf(_buf);
			}
		}

		public byte[] makeFullPackage()
		{
			int iPackSize = GetBufSize() + 2;
			ALProtocolBuf _buf=ALProtocolBuf.allocate(iPackSize);
			_buf.put(18);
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
			_recBuf.put(18);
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
