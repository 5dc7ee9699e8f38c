/*
 * Carries the 2v2 open flag and an int count to the next state change as message 1/11, using the
 * same body, full-package and read pattern as the other protocol classes.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p001_NormalOp
{
	// 通知客户端2v2开放状态
    public class ZALSALIO_001_011_Ret2v2OpenState : _IALProtocolStructure
	{
		// 2v2开放状态
		private bool isOpen;
		// 距离下次操作的时间
		private int time2NextState;

		public ZALSALIO_001_011_Ret2v2OpenState()
		{
			isOpen = false;
			time2NextState = 0;
		}

		public byte getMainOrder() { return 1; }

		public byte getSubOrder() { return 11; }

		public bool getIsOpen()
		{
			return isOpen;
		}

		public void setIsOpen(bool _isOpen)
		{
			this.isOpen = _isOpen;
		}

		public int getTime2NextState()
		{
			return time2NextState;
		}

		public void setTime2NextState(int _time2NextState)
		{
			this.time2NextState = _time2NextState;
		}

		public int GetBufSize()
		{
			// 5 bytes: 1 for the bool, written as a single byte, plus 4 for the int. The full
			// package adds the two order bytes, for 7.
			int _iLen = 5;

			return _iLen;
		}

		public int GetFullPackBufSize()
		{
			int _iLen = 7;	// GetBufSize() 数据长度 + 协议主副定义长度

			return _iLen;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// Any nonzero byte reads as true, while PutUnzipBuf only ever writes 1 or 0.
			this.isOpen = _buf.get()!=0;
			this.time2NextState = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.put(isOpen?(byte)1:(byte)0);
			_buf.putInt(time2NextState);
		}

		/// <summary>
		/// 生成完整的网络传输数据包，包括包的总长，主副协议，协议数据，用于发包.
		/// </summary>
		public byte[] makeFullPackage()
		{
			// Allocates 7 bytes: main order 1 and sub order 11, followed by the 5-byte body of
			// flag then time.
			int _iCapacity = this.GetBufSize() + 2;			// GetBufSize() 数据长度 + 协议主副定义长度

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);

			_buf.put(this.getMainOrder());	// 主协议定义
			_buf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf ==null)return;
		
			_recBuf.put(this.getMainOrder());	// 主协议定义
			_recBuf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_recBuf);	// 放入 报文体,不带长度的数据
		}

		/// <summary>
		/// 生成纯粹的报文体数据用于包体的传输使用.
		/// </summary>
		public byte[] makePackage()
		{
			int _iCapacity = this.GetBufSize();

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);		

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf _cbuf = new ALProtocolBuf(_buf);

			this.ReadUnzipBuf(_cbuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}


	}

}
