/*
 * Encodes a message with main order 10 and sub order 35 that carries two longs, clientOpSerialize
 * and faceId. Callers set both through the setters, then call makeFullPackage to get the order
 * bytes plus the payload, or makePackage for the payload alone. On receipt, readPackage hands the
 * buffer to ReadUnzipBuf, which reads the two longs in the order PutUnzipBuf wrote them. The
 * payload is a fixed 16 bytes.
 */
using ALBasicProtocolPack;

namespace OBLANOR.p010_BattleOp
{
    public class OBLANOR_010_035_SendBattleFace :_IALProtocolStructure
    {
        private long clientOpSerialize;
        private long faceId;
        public OBLANOR_010_035_SendBattleFace()
        {
			// Both values default to 0 until a setter or ReadUnzipBuf changes them.
			clientOpSerialize = 0;
			faceId = 0;
        }

        public byte getMainOrder()
        {
            return 	10;
        }

        public byte getSubOrder()
        {
            return 	35;
        }

        public long getClientOpSerialize()
        {
            return clientOpSerialize; 
        }

        public void setClientOpSerialize(long _clientOpSerialize)
        {
            clientOpSerialize = _clientOpSerialize; 
        }

        public long getFaceId()
        {
            return faceId; 
        }

        public void setFaceId(long _faceId)
        {
            faceId = _faceId; 
        }

        
		////////////////////////////////////////////////////
        ///封包数据所需的字节数
        ////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int _packSize = 0;
		// 8 bytes for clientOpSerialize plus 8 for faceId gives 16.
		_packSize += 8;
		_packSize += 8;
		
			
            return _packSize;
        }
		

        ///////////////////////////////////////////////////
        //完整获取封包时所需要的字节总数
        ///////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            // 16 + 2 order bytes gives 18.
            return GetBufSize() + 2;
        }
		
        ///////////////////////////////////////////////////
        //不压缩读取数据
        ///////////////////////////////////////////////////
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
			// The payload is positional, so this order has to stay the same as in PutUnzipBuf: the
			// first long is clientOpSerialize and the second is faceId.
			clientOpSerialize = _buf.getLong();
		faceId = _buf.getLong();
        }

        ///////////////////////////////////////////////////
        //不压缩写入数据
        ///////////////////////////////////////////////////
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
			// Written in the order that ReadUnzipBuf expects.
			_buf.putLong(clientOpSerialize);
			_buf.putLong(faceId);
        }

        
		/////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            // The 18-byte result starts with 10 and 35, followed by the two longs.
            int _packSize = GetFullPackBufSize();
            ALProtocolBuf _buf = ALProtocolBuf.allocate(_packSize);
            _buf.put(10);
		_buf.put(35);
            PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Returns without writing on a null buffer. Otherwise the header and the 16-byte
            // payload go into the caller's buffer.
            if (_recBuf == null) return;
			
            _recBuf.put(10);
		_recBuf.put(35);
            PutUnzipBuf(_recBuf);
        }

        /////////////////////////////////////////////////
        //发送封包
        /////////////////////////////////////////////////
        public byte[] makePackage()
        {
            // A 16-byte buffer holding just the two longs.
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
            // No header bytes are consumed here, so the array must start with clientOpSerialize.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
		
		/////////////////////////////////////////////////
        //接收读出封包
        /////////////////////////////////////////////////
        public void readPackage(ALProtocolBuf _buf)
        {
            // The buffer is passed straight to ReadUnzipBuf, so it must already be past any order
            // bytes.
            ReadUnzipBuf(_buf);
        }

    }
}
