/*
 * Carries a list of Common_Lineup entries plus a selectedRace long, under main order 3 and sub
 * order 6. Each lineup reports its own size, so GetBufSize walks the whole list instead of
 * assuming a fixed width. On the wire the Int16 count comes first, then the lineups, then the
 * 8-byte selectedRace, and ReadUnzipBuf relies on that same order.
 */
namespace ZALSALIO.p003_NormalOp
{
	using System;
	using System.Collections.Generic;
	using ALBasicProtocolPack;

	public class ZALSALIO_003_006_RetQueryLineups : _IALProtocolStructure
	{
		//变量
		private System.Collections.Generic.List<Common.Common_Lineup> lineups;
		private long selectedRace;

		
		//构造函数
		public ZALSALIO_003_006_RetQueryLineups()
		{
			lineups = new System.Collections.Generic.List<Common.Common_Lineup>();			
			selectedRace = 0;			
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
			return 6 ;
		}

		public System.Collections.Generic.List<Common.Common_Lineup> getLineups()
		{
			return lineups;
		}

		
		public void addLineups(Common.Common_Lineup _lineups)
		{
			lineups.Add(_lineups);
		}

		public long getSelectedRace()
		{
			return selectedRace;
		}

		
		public void setSelectedRace(long _selectedRace)
		{
			selectedRace = _selectedRace;
		}

		

		public int GetBufSize()
		{
			// 8 bytes for selectedRace and 2 for the list count, then each lineup adds its own
			// GetBufSize; two lineups of 20 bytes give 8+2+40 = 50.
			int bufSize = 8;
			bufSize += 2;
			for(int i = 0; i < lineups.Count; ++i)
			{
				bufSize += lineups[i].GetBufSize();
			}
			return bufSize;
		}
		
		public int GetFullPackBufSize()
		{
			// Starts 2 higher than GetBufSize to cover the order bytes, then adds the same count
			// and lineup sizes.
			int bufSize = 10;
			bufSize += 2;
			for(int i = 0; i < lineups.Count; ++i)
			{
				bufSize += lineups[i].GetBufSize();
			}
			return bufSize;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			//容器
			Int16 lineupsSize = _buf.getShort();
			// Lineups are appended to whatever the list already holds. selectedRace is read only
			// after the last lineup, because it follows them on the wire.
			for(Int16 i = 0; i < lineupsSize; ++i)
			{
				Common.Common_Lineup tmp = new Common.Common_Lineup();
				tmp.ReadUnzipBuf(_buf);
				lineups.Add(tmp);
			}
			selectedRace = _buf.getLong();
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			//容器
			_buf.putShort((Int16)lineups.Count);
			for(int i = 0; i < lineups.Count; ++i)
			{
				lineups[i].PutUnzipBuf(_buf);
			}
			// Written last, after every lineup, to match where ReadUnzipBuf expects it.
			_buf.putLong(selectedRace);
		}

		//获取完整封包
		public byte[] makeFullPackage()
		{
			Int32 pkgSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			
			buf.put(3);
			buf.put(6);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//构造完整封包
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if( _recBuf == null ){ return;}

			_recBuf.put(3);
			_recBuf.put(6);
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
