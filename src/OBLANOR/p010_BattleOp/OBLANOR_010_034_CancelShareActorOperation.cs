/*
 * Encodes a message with main order 10 and sub order 34 that has the same three-field payload as
 * the 10/33 message: clientOpSerialize (long), actorSerialize (long) and operationId (int). Values
 * are set through the setters and written by PutUnzipBuf. They are read back by ReadUnzipBuf,
 * which is reached from either readPackage overload. Both methods rely on the fixed order
 * clientOpSerialize, actorSerialize, operationId, because the payload holds values by position
 * alone with no tags or lengths.
 */
using ALBasicProtocolPack;

namespace OBLANOR.p010_BattleOp
{
    public class OBLANOR_010_034_CancelShareActorOperation :_IALProtocolStructure
    {
        private long clientOpSerialize;
        private long actorSerialize;
        private int operationId;
        public OBLANOR_010_034_CancelShareActorOperation()
        {
			// Unset fields are sent as 0.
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
            return 	34;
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
		// Two longs at 8 bytes each plus one int at 4 gives 20 bytes. Allocation is sized from
		// this sum, so it has to track any change to the fields.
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
            // 20 + 2 = 22, where the 2 is for the order bytes 10 and 34.
            return GetBufSize() + 2;
        }
		
        ///////////////////////////////////////////////////
        //不压缩读取数据
        ///////////////////////////////////////////////////
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
			// The first 8 bytes become clientOpSerialize, the next 8 become actorSerialize and the
			// last 4 become operationId, matching PutUnzipBuf.
			clientOpSerialize = _buf.getLong();
		actorSerialize = _buf.getLong();
		operationId = _buf.getInt();
        }

        ///////////////////////////////////////////////////
        //不压缩写入数据
        ///////////////////////////////////////////////////
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
			// Reordering these lines changes the wire layout, and ReadUnzipBuf would then assign
			// values to the wrong fields.
			_buf.putLong(clientOpSerialize);
			_buf.putLong(actorSerialize);
			_buf.putInt(operationId);
        }

        
		/////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            // Produces 22 bytes: the order bytes 10 and 34, then the payload.
            int _packSize = GetFullPackBufSize();
            ALProtocolBuf _buf = ALProtocolBuf.allocate(_packSize);
            _buf.put(10);
		_buf.put(34);
            PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Nothing is written when the buffer is null. Otherwise the header and the payload go
            // into the caller's buffer.
            if (_recBuf == null) return;
			
            _recBuf.put(10);
		_recBuf.put(34);
            PutUnzipBuf(_recBuf);
        }

        /////////////////////////////////////////////////
        //发送封包
        /////////////////////////////////////////////////
        public byte[] makePackage()
        {
            // Payload-only form: 20 bytes with no order bytes.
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
            // No order bytes are read, so the wrapped array must start at the payload.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
		
		/////////////////////////////////////////////////
        //接收读出封包
        /////////////////////////////////////////////////
        public void readPackage(ALProtocolBuf _buf)
        {
            // ReadUnzipBuf reads directly from this buffer, so the order bytes must already have
            // been consumed from it.
            ReadUnzipBuf(_buf);
        }

    }
}
