/*
 * Encodes a message with main order 11 and sub order 2 that carries two ints, errCode and index,
 * followed by a variable-length byte array, data. GetBufSize counts 4 bytes for each int and 4
 * bytes plus the array length for data, so the allocation grows with the array. PutUnzipBuf writes
 * errCode, index, then data, and ReadUnzipBuf reads them back in the same order. Reading replaces
 * data with the array returned by getByteBuffer.
 */
using ALBasicProtocolPack;

namespace OBLANOR.p011_ClientDataOp
{
    public class OBLANOR_011_002_ReqSaveClientData :_IALProtocolStructure
    {
        private int errCode;
        private int index;
        private byte[] data;
        public OBLANOR_011_002_ReqSaveClientData()
        {
			errCode = 0;
			index = 0;
			// data starts as null. GetBufSize then counts only the 4 bytes it reserves for the
			// array entry.
			data = null;
        }

        public byte getMainOrder()
        {
            return 	11;
        }

        public byte getSubOrder()
        {
            return 	2;
        }

        public int getErrCode()
        {
            return errCode; 
        }

        public void setErrCode(int _errCode)
        {
            errCode = _errCode; 
        }

        public int getIndex()
        {
            return index; 
        }

        public void setIndex(int _index)
        {
            index = _index; 
        }

        public byte[] getData()
        {
            return data; 
        }

        public void setData(byte[] _data)
        {
            data = _data; 
        }

        
		////////////////////////////////////////////////////
        ///封包数据所需的字节数
        ////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int _packSize = 0;
		_packSize += 4;
		_packSize += 4;
		// Counts 4 bytes plus the array length, or just 4 when data is null. For a 10-byte array:
		// 4 + 4 + (4 + 10) = 22.
		_packSize += 4+(data == null ? 0 : data.Length);
		
			
            return _packSize;
        }
		

        ///////////////////////////////////////////////////
        //完整获取封包时所需要的字节总数
        ///////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            // For the 10-byte example, 22 + 2 = 24, where the 2 is for the order bytes 11 and 2.
            return GetBufSize() + 2;
        }
		
        ///////////////////////////////////////////////////
        //不压缩读取数据
        ///////////////////////////////////////////////////
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
			// Reads in the write order. The two ints come first because the data entry takes up
			// the rest of the payload.
			errCode = _buf.getInt();
		index = _buf.getInt();
		// Replaces any previous data with the array decoded from the buffer.
		data = _buf.getByteBuffer();
        }

        ///////////////////////////////////////////////////
        //不压缩写入数据
        ///////////////////////////////////////////////////
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
			// The order errCode, index, data is the layout that ReadUnzipBuf expects.
			_buf.putInt(errCode);
			_buf.putInt(index);
			_buf.putByteBuffer(data);
        }

        
		/////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            // The buffer size follows the current data length, so the buffer is sized for data as
            // it is at this call.
            int _packSize = GetFullPackBufSize();
            ALProtocolBuf _buf = ALProtocolBuf.allocate(_packSize);
            _buf.put(11);
		_buf.put(2);
            PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Ignored when null. Otherwise the caller's buffer needs room for GetFullPackBufSize
            // bytes.
            if (_recBuf == null) return;
			
            _recBuf.put(11);
		_recBuf.put(2);
            PutUnzipBuf(_recBuf);
        }

        /////////////////////////////////////////////////
        //发送封包
        /////////////////////////////////////////////////
        public byte[] makePackage()
        {
            // Payload only: 12 bytes plus the data length, with no order bytes.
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
            // No order bytes are consumed here, so the array must begin at errCode.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
		
		/////////////////////////////////////////////////
        //接收读出封包
        /////////////////////////////////////////////////
        public void readPackage(ALProtocolBuf _buf)
        {
            // ReadUnzipBuf reads directly from this buffer, so it must already be past any order
            // bytes.
            ReadUnzipBuf(_buf);
        }

    }
}
