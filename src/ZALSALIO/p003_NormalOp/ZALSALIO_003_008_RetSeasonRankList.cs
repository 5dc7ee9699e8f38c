/*
 * Carries a season rank list of ZALSALIO_RankInfo entries under main order 3 and sub order 8. The
 * body is an Int16 count followed by the serialized form of each entry. Because of that,
 * GetBufSize asks every entry for its size rather than assuming a fixed width.
 */
namespace ZALSALIO.p003_NormalOp
{
	using System;
	using System.Collections.Generic;
	using ALBasicProtocolPack;

	public class ZALSALIO_003_008_RetSeasonRankList : _IALProtocolStructure
	{
		//变量
		private System.Collections.Generic.List<Common.ZALSALIO_RankInfo> rankList;

		
		//构造函数
		public ZALSALIO_003_008_RetSeasonRankList()
		{
			rankList = new System.Collections.Generic.List<Common.ZALSALIO_RankInfo>();			
		}


		/// <summary>
		/// 主序号
		/// </summary>
		public byte getMainOrder()
		{
			return 3 ;
		}
		/// <summary>
		/// 子序号
		/// </summary>
		public byte getSubOrder()
		{
			return 8 ;
		}

		public System.Collections.Generic.List<Common.ZALSALIO_RankInfo> getRankList()
		{
			return rankList;
		}

		
		public void addRankList(Common.ZALSALIO_RankInfo _rankList)
		{
			rankList.Add(_rankList);
		}

		

		public int GetBufSize()
		{
			// An empty list still costs the 2-byte count; three entries of 16 bytes give 2+48 =
			// 50.
			int bufSize = 0;
			bufSize += 2;
			for(int i = 0; i < rankList.Count; ++i)
			{
				bufSize += rankList[i].GetBufSize();
			}
			return bufSize;
		}
		
		public int GetFullPackBufSize()
		{
			// The 2 order bytes plus the same count and entry sizes, so 52 in the three-entry
			// case.
			int bufSize = 2;
			bufSize += 2;
			for(int i = 0; i < rankList.Count; ++i)
			{
				bufSize += rankList[i].GetBufSize();
			}
			return bufSize;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			//容器
			Int16 rankListSize = _buf.getShort();
			// A count read as zero or negative leaves the loop unrun, and entries are appended to
			// any already held in rankList.
			for(Int16 i = 0; i < rankListSize; ++i)
			{
				Common.ZALSALIO_RankInfo tmp = new Common.ZALSALIO_RankInfo();
				tmp.ReadUnzipBuf(_buf);
				rankList.Add(tmp);
			}
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			//容器
			_buf.putShort((Int16)rankList.Count);
			// The count is written as Int16, so the list must stay at or below 32767 entries to be
			// read back in full.
			for(int i = 0; i < rankList.Count; ++i)
			{
				rankList[i].PutUnzipBuf(_buf);
			}
		}

		//获取完整封包
		public byte[] makeFullPackage()
		{
			Int32 pkgSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			
			buf.put(3);
			buf.put(8);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//构造完整封包
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if( _recBuf == null ){ return;}

			_recBuf.put(3);
			_recBuf.put(8);
			PutUnzipBuf(_recBuf);
		}
		
		//获取封包
		public byte[] makePackage()
		{
			int pkgSize = GetBufSize();
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//读取封包,传入的buf为解压后的buf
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
