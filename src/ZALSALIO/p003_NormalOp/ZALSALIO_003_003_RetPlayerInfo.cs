/*
 * Holds a player info reply made of uid, playerName, gmLevel and two entry lists, currencys and
 * playerParams. PutUnzipBuf writes them as a long, a string and an int, then writes each list as
 * an Int16 count followed by its entries. ReadUnzipBuf reads them back in exactly that order, so
 * the two methods must change together. GetBufSize sizes the body for makePackage, and
 * makeFullPackage puts main order 3 and sub order 3 in front of it.
 */
namespace ZALSALIO.p003_NormalOp
{
	using System;
	using System.Collections.Generic;
	using ALBasicProtocolPack;

	public class ZALSALIO_003_003_RetPlayerInfo : _IALProtocolStructure
	{
		//变量
		private long uid;
		private string playerName;
		private int gmLevel;
		private System.Collections.Generic.List<Common.ZALSALIO_Currency> currencys;
		private System.Collections.Generic.List<Common.ZALSALIO_PlayerParam> playerParams;

		
		//构造函数
		public ZALSALIO_003_003_RetPlayerInfo()
		{
			uid = 0;			
			playerName = string.Empty;			
			gmLevel = 0;			
			currencys = new System.Collections.Generic.List<Common.ZALSALIO_Currency>();			
			playerParams = new System.Collections.Generic.List<Common.ZALSALIO_PlayerParam>();			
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
			return 3 ;
		}

		public long getUid()
		{
			return uid;
		}

		
		public void setUid(long _uid)
		{
			uid = _uid;
		}

		public string getPlayerName()
		{
			return playerName;
		}

		
		public void setPlayerName(string _playerName)
		{
			playerName = _playerName;
		}

		public int getGmLevel()
		{
			return gmLevel;
		}

		
		public void setGmLevel(int _gmLevel)
		{
			gmLevel = _gmLevel;
		}

		public System.Collections.Generic.List<Common.ZALSALIO_Currency> getCurrencys()
		{
			return currencys;
		}

		
		public void addCurrencys(Common.ZALSALIO_Currency _currencys)
		{
			currencys.Add(_currencys);
		}

		public System.Collections.Generic.List<Common.ZALSALIO_PlayerParam> getPlayerParams()
		{
			return playerParams;
		}

		
		public void addPlayerParams(Common.ZALSALIO_PlayerParam _playerParams)
		{
			playerParams.Add(_playerParams);
		}

		

		public int GetBufSize()
		{
			// The 12 fixed bytes are 8 for uid and 4 for gmLevel; the size of the name is added
			// next.
			int bufSize = 12;
			bufSize += ALProtocolCommon.GetStringBufSize( playerName );
			// Each list costs a 2-byte count plus 12 bytes per entry, which assumes every entry
			// writes exactly 12 bytes; 2 currencys and 1 param give 12+26+14 = 52 bytes plus the
			// name.
			bufSize += 2 + currencys.Count * 12;
			bufSize += 2 + playerParams.Count * 12;
			return bufSize;
		}
		
		public int GetFullPackBufSize()
		{
			// Two more than GetBufSize, to cover the order bytes.
			int bufSize = 14;
			bufSize += ALProtocolCommon.GetStringBufSize( playerName );
			bufSize += 2 + currencys.Count * 12;
			bufSize += 2 + playerParams.Count * 12;
			return bufSize;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			uid = _buf.getLong();
			playerName = _buf.getString();
			gmLevel = _buf.getInt();
			//容器
			Int16 currencysSize = _buf.getShort();
			// Entries are appended without clearing the list, so an instance that is reused keeps
			// its earlier entries ahead of the new ones.
			for(Int16 i = 0; i < currencysSize; ++i)
			{
				Common.ZALSALIO_Currency tmp = new Common.ZALSALIO_Currency();
				tmp.ReadUnzipBuf(_buf);
				currencys.Add(tmp);
			}
			//容器
			Int16 playerParamsSize = _buf.getShort();
			for(Int16 i = 0; i < playerParamsSize; ++i)
			{
				Common.ZALSALIO_PlayerParam tmp = new Common.ZALSALIO_PlayerParam();
				tmp.ReadUnzipBuf(_buf);
				playerParams.Add(tmp);
			}
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(uid);
			_buf.putString( playerName );
			_buf.putInt(gmLevel);
			//容器
			_buf.putShort((Int16)currencys.Count);
			// The count is cast to Int16, so a list longer than 32767 entries would not read back
			// with the same count.
			for(int i = 0; i < currencys.Count; ++i)
			{
				currencys[i].PutUnzipBuf(_buf);
			}
			//容器
			_buf.putShort((Int16)playerParams.Count);
			for(int i = 0; i < playerParams.Count; ++i)
			{
				playerParams[i].PutUnzipBuf(_buf);
			}
		}

		//获取完整封包
		public byte[] makeFullPackage()
		{
			// GetBufSize()+2 equals GetFullPackBufSize(), which leaves room for both order bytes.
			Int32 pkgSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			
			buf.put(3);
			buf.put(3);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//构造完整封包
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer is skipped and nothing is written.
			if( _recBuf == null ){ return;}

			_recBuf.put(3);
			_recBuf.put(3);
			PutUnzipBuf(_recBuf);
		}
		
		//获取封包
		public byte[] makePackage()
		{
			// Body only, without the two order bytes.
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
