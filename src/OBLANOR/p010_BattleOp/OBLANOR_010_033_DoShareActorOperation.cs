/*
 * Encodes a message with main order 10 and sub order 33 that carries clientOpSerialize and
 * actorSerialize as longs and operationId as an int. Senders fill the fields through the setters
 * and call makeFullPackage or makePackage. Receivers call a readPackage overload, which fills the
 * same fields through ReadUnzipBuf. The payload has no field tags, so each value is found only by
 * its position. PutUnzipBuf and ReadUnzipBuf must therefore keep the same order:
 * clientOpSerialize, actorSerialize, operationId.
 */
using ALBasicProtocolPack;

namespace OBLANOR.p010_BattleOp
{
    public class OBLANOR_010_033_DoShareActorOperation :_IALProtocolStructure
    {
        private long clientOpSerialize;
        private long actorSerialize;
        private int operationId;
        public OBLANOR_010_033_DoShareActorOperation()
        {
			// All three fields start at 0, so any field not set before writing goes out as zero.
			clientOpSerialize = 0;
			actorSerialize = 0;
			operationId = 0;
        }

        public byte getMainOrder()
        {
            return 	10;
        }

        public byte getSubOrder()
        {
            return 	33;
        }

        public long getClientOpSerialize()
        {
            return clientOpSerialize; 
        }

        public void setClientOpSerialize(long _clientOpSerialize)
        {
            clientOpSerialize = _clientOpSerialize; 
        }

        public long getActorSerialize()
        {
            return actorSerialize; 
        }

        public void setActorSerialize(long _actorSerialize)
        {
            actorSerialize = _actorSerialize; 
        }

        public int getOperationId()
        {
            return operationId; 
        }

        public void setOperationId(int _operationId)
        {
            operationId = _operationId; 
        }

        
		////////////////////////////////////////////////////
        ///封包数据所需的字节数
        ////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int _packSize = 0;
		// 8 + 8 + 4 counts the two longs and the int, 20 bytes in total. This sum must be updated
		// whenever a field is added or its type changes, because allocate uses it.
		_packSize += 8;
		_packSize += 8;
		_packSize += 4;
		
			
            return _packSize;
        }
		

        ///////////////////////////////////////////////////
        //完整获取封包时所需要的字节总数
        ///////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            // 20 payload bytes plus the 2 order bytes gives 22.
            return GetBufSize() + 2;
        }
		
        ///////////////////////////////////////////////////
        //不压缩读取数据
        ///////////////////////////////////////////////////
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
			// Reads in the write order: the first 8 bytes fill clientOpSerialize, the next 8 fill
			// actorSerialize, and the last 4 fill operationId.
			clientOpSerialize = _buf.getLong();
		actorSerialize = _buf.getLong();
		operationId = _buf.getInt();
        }

        ///////////////////////////////////////////////////
        //不压缩写入数据
        ///////////////////////////////////////////////////
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
			// This write order is the wire layout that ReadUnzipBuf expects.
			_buf.putLong(clientOpSerialize);
			_buf.putLong(actorSerialize);
			_buf.putInt(operationId);
        }

        
		/////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            // The 22-byte buffer holds 10 and 33 followed by the 20-byte payload.
            int _packSize = GetFullPackBufSize();
            ALProtocolBuf _buf = ALProtocolBuf.allocate(_packSize);
            _buf.put(10);
		_buf.put(33);
            PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer is skipped. Otherwise the two order bytes and the 20-byte payload, 22
            // bytes in all, are written into the caller's buffer.
            if (_recBuf == null) return;
			
            _recBuf.put(10);
		_recBuf.put(33);
            PutUnzipBuf(_recBuf);
        }

        /////////////////////////////////////////////////
        //发送封包
        /////////////////////////////////////////////////
        public byte[] makePackage()
        {
            // Allocates only the 20 payload bytes, with no order bytes.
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
            // No order bytes are consumed, so the wrapped array must begin with clientOpSerialize.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
		
		/////////////////////////////////////////////////
        //接收读出封包
        /////////////////////////////////////////////////
        public void readPackage(ALProtocolBuf _buf)
        {
            // The given buffer is passed straight to ReadUnzipBuf, so it must already be past any
            // order bytes.
            ReadUnzipBuf(_buf);
        }

    }
}
