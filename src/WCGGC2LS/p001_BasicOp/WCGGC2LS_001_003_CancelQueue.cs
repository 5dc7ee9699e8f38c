/*
 * Defines a message with main order 1 and sub order 3 that carries no data beyond its two order
 * bytes. makeFullPackage allocates GetFullPackBufSize, which is 2, and writes 1 and 3. PutUnzipBuf
 * adds nothing after them. makePackage allocates GetBufSize, which is 0, and both readPackage
 * overloads end in an empty ReadUnzipBuf. The header values are repeated as literals in
 * getMainOrder, getSubOrder and the writes in makeFullPackage.
 */
using ALBasicProtocolPack;

namespace WCGGC2LS.p001_BasicOp
{
    public class WCGGC2LS_001_003_CancelQueue :_IALProtocolStructure
    {
        public WCGGC2LS_001_003_CancelQueue()
        {
        }

        public byte getMainOrder()
        {
            return 	1;
        }

        public byte getSubOrder()
        {
            // Must match the second byte written in both makeFullPackage overloads.
            return 	3;
        }

        
		////////////////////////////////////////////////////
        ///封包数据所需的字节数
        ////////////////////////////////////////////////////
        public int GetBufSize()
        {
            // No fields are counted, so the size stays 0.
            int _packSize = 0;
			
			
            return _packSize;
        }
		

        ///////////////////////////////////////////////////
        //完整获取封包时所需要的字节总数
        ///////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            // The 2 covers the main and sub order bytes.
            return GetBufSize() + 2;
        }
		
        ///////////////////////////////////////////////////
        //不压缩读取数据
        ///////////////////////////////////////////////////
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {

        }

        ///////////////////////////////////////////////////
        //不压缩写入数据
        ///////////////////////////////////////////////////
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {

        }

        
		/////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            // A 2-byte buffer containing 1 and 3.
            int _packSize = GetFullPackBufSize();
            ALProtocolBuf _buf = ALProtocolBuf.allocate(_packSize);
            _buf.put(1);
		_buf.put(3);
            PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Returns without writing on null. Otherwise only the two order bytes go into the
            // caller's buffer.
            if (_recBuf == null) return;
			
            _recBuf.put(1);
		_recBuf.put(3);
            PutUnzipBuf(_recBuf);
        }

        /////////////////////////////////////////////////
        //发送封包
        /////////////////////////////////////////////////
        public byte[] makePackage()
        {
            // Allocates 0 bytes, because there is no payload.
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
            // The wrapped array is not read, because ReadUnzipBuf is empty.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
		
		/////////////////////////////////////////////////
        //接收读出封包
        /////////////////////////////////////////////////
        public void readPackage(ALProtocolBuf _buf)
        {
            // Hands the buffer to ReadUnzipBuf, which reads nothing.
            ReadUnzipBuf(_buf);
        }

    }
}
