/*
 * Defines a message with main order 1 and sub order 1 that has no payload fields. Its full
 * encoding is just the two order bytes, written by makeFullPackage. PutUnzipBuf and ReadUnzipBuf
 * are empty, so makePackage allocates a zero-size buffer and the readPackage overloads read
 * nothing. GetBufSize returns 0 and GetFullPackBufSize returns 2, and these sizes drive allocate.
 */
using ALBasicProtocolPack;

namespace WCGGC2LS.p001_BasicOp
{
    public class WCGGC2LS_001_001_ReqBasicInfo :_IALProtocolStructure
    {
        public WCGGC2LS_001_001_ReqBasicInfo()
        {
        }

        public byte getMainOrder()
        {
            // The makeFullPackage overloads write the literal 1 instead of calling this method, so
            // both places must change together.
            return 	1;
        }

        public byte getSubOrder()
        {
            return 	1;
        }
        
		////////////////////////////////////////////////////
        ///封包数据所需的字节数
        ////////////////////////////////////////////////////
        public int GetBufSize()
        {
            // No fields, so the payload size is 0.
            int _packSize = 0;
			
			
            return _packSize;
        }
		

        ///////////////////////////////////////////////////
        //完整获取封包时所需要的字节总数
        ///////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            // 0 + 2: the two bytes are the main and sub order written by makeFullPackage.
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
            // A 2-byte buffer holding 1 and then 1.
            int _packSize = GetFullPackBufSize();
            ALProtocolBuf _buf = ALProtocolBuf.allocate(_packSize);
            _buf.put(1);
		_buf.put(1);
            PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer is ignored. Otherwise only the two order bytes are written.
            if (_recBuf == null) return;
			
            _recBuf.put(1);
		_recBuf.put(1);
            PutUnzipBuf(_recBuf);
        }

        /////////////////////////////////////////////////
        //发送封包
        /////////////////////////////////////////////////
        public byte[] makePackage()
        {
            // Allocates 0 bytes, since the message has no payload.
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
            // The buffer is left unread, because ReadUnzipBuf reads nothing.
            ReadUnzipBuf(_buf);
        }

    }
}
