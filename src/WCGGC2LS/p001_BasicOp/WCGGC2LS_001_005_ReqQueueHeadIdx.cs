/*
 * Defines a message with main order 1 and sub order 5 that has no payload, so only its two order
 * bytes carry any information. makeFullPackage writes 1 and 5, then calls an empty PutUnzipBuf.
 * makePackage produces a zero-size payload buffer. Both readPackage overloads end in an empty
 * ReadUnzipBuf. GetBufSize returns 0 and GetFullPackBufSize returns 2, and these sizes set the
 * allocations.
 */
using ALBasicProtocolPack;

namespace WCGGC2LS.p001_BasicOp
{
    public class WCGGC2LS_001_005_ReqQueueHeadIdx :_IALProtocolStructure
    {
        public WCGGC2LS_001_005_ReqQueueHeadIdx()
        {
        }

        public byte getMainOrder()
        {
            return 	1;
        }

        public byte getSubOrder()
        {
            // Sub order 5 must also match the literal written second in both makeFullPackage
            // overloads.
            return 	5;
        }
        
		////////////////////////////////////////////////////
        ///封包数据所需的字节数
        ////////////////////////////////////////////////////
        public int GetBufSize()
        {
            // With no fields, nothing is added to the size.
            int _packSize = 0;
			
			
            return _packSize;
        }
		

        ///////////////////////////////////////////////////
        //完整获取封包时所需要的字节总数
        ///////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            // 0 + 2, for the main and sub order bytes.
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
            // Allocates 2 bytes, then writes 1 and 5.
            int _packSize = GetFullPackBufSize();
            ALProtocolBuf _buf = ALProtocolBuf.allocate(_packSize);
            _buf.put(1);
		_buf.put(5);
            PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer is ignored. Otherwise the caller's buffer receives the two order
            // bytes.
            if (_recBuf == null) return;
			
            _recBuf.put(1);
		_recBuf.put(5);
            PutUnzipBuf(_recBuf);
        }

        /////////////////////////////////////////////////
        //发送封包
        /////////////////////////////////////////////////
        public byte[] makePackage()
        {
            // Zero-size payload buffer.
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
            // The wrapped array is not read at all.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
		
		/////////////////////////////////////////////////
        //接收读出封包
        /////////////////////////////////////////////////
        public void readPackage(ALProtocolBuf _buf)
        {
            // The buffer is left untouched, because ReadUnzipBuf reads nothing.
            ReadUnzipBuf(_buf);
        }

    }
}
