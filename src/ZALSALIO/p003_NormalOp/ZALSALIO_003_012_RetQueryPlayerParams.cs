/*
 * Carries a list of ZALSALIO_PlayerParam entries under main order 3 and sub order 12. It uses the
 * same list layout that the player info reply uses for its playerParams. The body is an Int16
 * count followed by the PutUnzipBuf output of each entry.
 */
namespace ZALSALIO.p003_NormalOp
{
	using System;
	using System.Collections.Generic;
	using ALBasicProtocolPack;

	public class ZALSALIO_003_012_RetQueryPlayerParams : _IALProtocolStructure
	{
		//变量
		private System.Collections.Generic.List<Common.ZALSALIO_PlayerParam> playerParams;

		
		//构造函数
		public ZALSALIO_003_012_RetQueryPlayerParams()
		{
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
			return 12 ;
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
			int bufSize = 0;
			// Each entry is counted as a fixed 12 bytes, so this size holds only while a
			// PlayerParam serializes to exactly 12 bytes; 4 entries give 2+48 = 50.
			bufSize += 2 + playerParams.Count * 12;
			return bufSize;
		}
		
		public int GetFullPackBufSize()
		{
			int bufSize = 2;
			// Adds 2 for the order bytes, giving 52 for 4 entries.
			bufSize += 2 + playerParams.Count * 12;
			return bufSize;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			//容器
			Int16 playerParamsSize = _buf.getShort();
			// New entries are added after any already held, and a zero count reads nothing more.
			for(Int16 i = 0; i < playerParamsSize; ++i)
			{
				Common.ZALSALIO_PlayerParam tmp = new Common.ZALSALIO_PlayerParam();
				tmp.ReadUnzipBuf(_buf);
				playerParams.Add(tmp);
			}
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			//容器
			_buf.putShort((Int16)playerParams.Count);
			// The Int16 count limits the list to 32767 entries if it is to read back exactly as
			// written.
			for(int i = 0; i < playerParams.Count; ++i)
			{
				playerParams[i].PutUnzipBuf(_buf);
			}
		}

		//获取完整封包
		public byte[] makeFullPackage()
		{
			Int32 pkgSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			
			buf.put(3);
			buf.put(12);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//构造完整封包
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if( _recBuf == null ){ return;}

			_recBuf.put(3);
			_recBuf.put(12);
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
