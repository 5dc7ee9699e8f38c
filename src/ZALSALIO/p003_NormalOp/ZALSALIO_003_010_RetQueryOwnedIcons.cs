/*
 * Carries the list of owned icon ids as longs, under main order 3 and sub order 10. The body is an
 * Int16 count followed by 8 bytes per id, so its size follows directly from the count.
 */
namespace ZALSALIO.p003_NormalOp
{
	using System;
	using System.Collections.Generic;
	using ALBasicProtocolPack;

	public class ZALSALIO_003_010_RetQueryOwnedIcons : _IALProtocolStructure
	{
		//变量
		private System.Collections.Generic.List<long> icons;

		
		//构造函数
		public ZALSALIO_003_010_RetQueryOwnedIcons()
		{
			icons = new System.Collections.Generic.List<long>();			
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
			return 10 ;
		}

		public System.Collections.Generic.List<long> getIcons()
		{
			return icons;
		}

		
		public void addIcons(long _icons)
		{
			icons.Add(_icons);
		}

		

		public int GetBufSize()
		{
			int bufSize = 0;
			// A 2-byte count plus 8 bytes per id: 5 icons give 2+40 = 42 bytes.
			bufSize += 2 + icons.Count * 8;
			return bufSize;
		}
		
		public int GetFullPackBufSize()
		{
			int bufSize = 2;
			// The same as GetBufSize plus the two order bytes, so 44 for 5 icons.
			bufSize += 2 + icons.Count * 8;
			return bufSize;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			//容器
			Int16 iconsSize = _buf.getShort();
			// Each id is read as a raw long and appended; entries already in icons are kept.
			for(Int16 i = 0; i < iconsSize; ++i)
			{
 				long tmp = 0;
				tmp = _buf.getLong();
				icons.Add(tmp);
			}
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			//容器
			_buf.putShort((Int16)icons.Count);
			// Ids are written in list order, which is the order ReadUnzipBuf rebuilds them in.
			for(int i = 0; i < icons.Count; ++i)
			{
				_buf.putLong(icons[i]);
			}
		}

		//获取完整封包
		public byte[] makeFullPackage()
		{
			Int32 pkgSize = GetBufSize() + 2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(pkgSize);
			
			buf.put(3);
			// Sub order 10 identifies this structure and matches getSubOrder.
			buf.put(10);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		//构造完整封包
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if( _recBuf == null ){ return;}

			_recBuf.put(3);
			_recBuf.put(10);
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
