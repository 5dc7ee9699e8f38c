/*
 * Carries one yes/no flag as a message with main order 10 and sub order 32. The flag lives in
 * isAccept. A sender sets it through setIsAccept before writing, and ReadUnzipBuf fills it when
 * reading. On the wire the flag is a single byte, so makeFullPackage produces three bytes: the two
 * order bytes, then the flag.
 */
using ALBasicProtocolPack;

namespace OBLANOR.p010_BattleOp
{
    public class OBLANOR_010_032_ReqSetSurrenderAccept :_IALProtocolStructure
    {
        private bool isAccept;
        public OBLANOR_010_032_ReqSetSurrenderAccept()
        {
			// The flag starts false, so a message written before setIsAccept is called encodes 0.
			isAccept = false;
        }

        public byte getMainOrder()
        {
            return 	10;
        }

        public byte getSubOrder()
        {
            return 	32;
        }

        public bool getIsAccept()
        {
            return isAccept; 
        }

        public void setIsAccept(bool _isAccept)
        {
            isAccept = _isAccept; 
        }

        
		////////////////////////////////////////////////////
        ///封包数据所需的字节数
        ////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int _packSize = 0;
		// One byte for the flag, matching the single put in PutUnzipBuf.
		_packSize += (1);
		
			
            return _packSize;
        }
		

        ///////////////////////////////////////////////////
        //完整获取封包时所需要的字节总数
        ///////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            // 1 payload byte plus 2 order bytes gives 3.
            return GetBufSize() + 2;
        }

        ///////////////////////////////////////////////////
        //不压缩读取数据
        ///////////////////////////////////////////////////
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
			// Any nonzero byte decodes as true, so a received 2 reads the same as 1.
			isAccept = (_buf.get() == 0 ? false : true);
        }

        ///////////////////////////////////////////////////
        //不压缩写入数据
        ///////////////////////////////////////////////////
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
			// Only 0 or 1 is ever written, and ReadUnzipBuf maps these back to false and true.
			_buf.put((byte)(isAccept ? 1 : 0));
        }

        
		/////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            // Allocates 3 bytes: 10, then 32, then the flag byte.
            int _packSize = GetFullPackBufSize();
            ALProtocolBuf _buf = ALProtocolBuf.allocate(_packSize);
            _buf.put(10);
		_buf.put(32);
            PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Returns silently on null. Otherwise the caller's buffer receives the same three
            // bytes that makeFullPackage() would return.
            if (_recBuf == null) return;
			
            _recBuf.put(10);
		_recBuf.put(32);
            PutUnzipBuf(_recBuf);
        }

        /////////////////////////////////////////////////
        //发送封包
        /////////////////////////////////////////////////
        public byte[] makePackage()
        {
            // Payload only: a 1-byte buffer that holds just the flag.
            int _packSize = GetBufSize();
            ALProtocolBuf _buf = ALProtocolBuf.allocate(_packSize);
            PutUnzipBuf(_buf);
            return _buf.getBuf();
        }

        /////////////////////////////////////////////////
        //接收读出封包
        /////////////////////////////////////////////////
        public void readPackage(byte [] _buf)
        {
            // No order bytes are skipped here, so the wrapped bytes must begin at the flag byte.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
		
		/////////////////////////////////////////////////
        //接收读出封包
        /////////////////////////////////////////////////
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
