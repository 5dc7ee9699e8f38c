/*
 * Defines a message with main order 10 and sub order 31 that has no payload fields, so its whole
 * encoding is the two order bytes. makeFullPackage writes those two bytes and then calls
 * PutUnzipBuf, which adds nothing. makePackage and both readPackage overloads deal only with the
 * empty payload. GetBufSize and GetFullPackBufSize give the buffer sizes that allocate uses.
 */
using ALBasicProtocolPack;

namespace OBLANOR.p010_BattleOp
{
    public class OBLANOR_010_031_ReqSurrender :_IALProtocolStructure
    {
        public OBLANOR_010_031_ReqSurrender()
        {
        }

        public byte getMainOrder()
        {
            // This must match the first byte written by both makeFullPackage overloads, which
            // write the literal 10 instead of calling this method.
            return 	10;
        }

        public byte getSubOrder()
        {
            return 	31;
        }
        
		////////////////////////////////////////////////////
        ///封包数据所需的字节数
        ////////////////////////////////////////////////////
        public int GetBufSize()
        {
            // There are no fields, so the payload size stays 0.
            int _packSize = 0;
			
			
            return _packSize;
        }
		

        ///////////////////////////////////////////////////
        //完整获取封包时所需要的字节总数
        ///////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            // The added 2 covers the main and sub order bytes that makeFullPackage writes first,
            // so the total here is 0 + 2 = 2.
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
            int _packSize = GetFullPackBufSize();
            ALProtocolBuf _buf = ALProtocolBuf.allocate(_packSize);
            _buf.put(10);
		_buf.put(31);
            PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer is ignored and nothing is written. Otherwise the two order bytes are
            // added to the caller's buffer, which needs room for them.
            if (_recBuf == null) return;
			
            _recBuf.put(10);
		_recBuf.put(31);
            PutUnzipBuf(_recBuf);
        }

        /////////////////////////////////////////////////
        //发送封包
        /////////////////////////////////////////////////
        public byte[] makePackage()
        {
            // Without order bytes, the buffer is allocated with size 0.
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
            // No order bytes are consumed here, and ReadUnzipBuf reads nothing, so the contents of
            // _buf are not examined.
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
