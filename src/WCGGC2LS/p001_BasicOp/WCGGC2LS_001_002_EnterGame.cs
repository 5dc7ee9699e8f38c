/*
 * Defines a message with main order 1 and sub order 2 that has no payload fields, so what it
 * carries is only its header. makeFullPackage returns or writes the two order bytes, while
 * PutUnzipBuf and ReadUnzipBuf have empty bodies. makePackage therefore yields a zero-size buffer,
 * and the readPackage overloads do not read any bytes. Buffer sizes come from GetBufSize (0) and
 * GetFullPackBufSize (2).
 */
using ALBasicProtocolPack;

namespace WCGGC2LS.p001_BasicOp
{
    public class WCGGC2LS_001_002_EnterGame :_IALProtocolStructure
    {
        public WCGGC2LS_001_002_EnterGame()
        {
        }

        public byte getMainOrder()
        {
            // Must stay equal to the literal 1 written as the first byte in both makeFullPackage
            // overloads.
            return 	1;
        }

        public byte getSubOrder()
        {
            return 	2;
        }

        
		////////////////////////////////////////////////////
        ///封包数据所需的字节数
        ////////////////////////////////////////////////////
        public int GetBufSize()
        {
            // The payload is empty, so the size is 0.
            int _packSize = 0;
			
			
            return _packSize;
        }
		

        ///////////////////////////////////////////////////
        //完整获取封包时所需要的字节总数
        ///////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            // 0 payload bytes plus the 2 order bytes gives 2.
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
            // The result is 2 bytes: 1, then 2.
            int _packSize = GetFullPackBufSize();
            ALProtocolBuf _buf = ALProtocolBuf.allocate(_packSize);
            _buf.put(1);
		_buf.put(2);
            PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Writes nothing when the buffer is null. Otherwise it writes only the header.
            if (_recBuf == null) return;
			
            _recBuf.put(1);
		_recBuf.put(2);
            PutUnzipBuf(_recBuf);
        }

        /////////////////////////////////////////////////
        //发送封包
        /////////////////////////////////////////////////
        public byte[] makePackage()
        {
            // A zero-size allocation, as there are no fields.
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
            // Nothing is read from the wrapped array, because ReadUnzipBuf is empty.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
		
		/////////////////////////////////////////////////
        //接收读出封包
        /////////////////////////////////////////////////
        public void readPackage(ALProtocolBuf _buf)
        {
            // The given buffer is passed to ReadUnzipBuf, which reads nothing.
            ReadUnzipBuf(_buf);
        }

    }
}
