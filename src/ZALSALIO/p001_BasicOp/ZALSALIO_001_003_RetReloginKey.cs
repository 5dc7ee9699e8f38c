/*
 * Encodes a message with main order 1 and sub order 3 that carries one string, reloginKey. Its
 * payload size is whatever ALProtocolCommon.GetStringBufSize reports for the current value, so
 * allocation follows the string. PutUnzipBuf writes the string with putString, and ReadUnzipBuf
 * replaces the field with getString. makeFullPackage puts the order bytes 1 and 3 first.
 * makePackage and readPackage handle the payload alone.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p001_BasicOp
{
    public class ZALSALIO_001_003_RetReloginKey :_IALProtocolStructure
    {
        private string reloginKey;
        public ZALSALIO_001_003_RetReloginKey()
        {
			// The key defaults to string.Empty until it is set or read.
			reloginKey = string.Empty;
        }

        public byte getMainOrder()
        {
            return 	1;
        }

        public byte getSubOrder()
        {
            return 	3;
        }

        public string getReloginKey()
        {
            return reloginKey; 
        }

        public void setReloginKey(string _reloginKey)
        {
            reloginKey = _reloginKey; 
        }

        
		////////////////////////////////////////////////////
        ///封包数据所需的字节数
        ////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int _packSize = 0;
		// The whole payload is this one string entry, so its size comes entirely from
		// GetStringBufSize.
		_packSize += ALProtocolCommon.GetStringBufSize(reloginKey);
		
			
            return _packSize;
        }
		

        ///////////////////////////////////////////////////
        //完整获取封包时所需要的字节总数
        ///////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            // Adds 2 for the order bytes 1 and 3.
            return GetBufSize() + 2;
        }
		
        ///////////////////////////////////////////////////
        //不压缩读取数据
        ///////////////////////////////////////////////////
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
			// Replaces the key with the string decoded from the buffer.
			reloginKey = _buf.getString();
        }

        ///////////////////////////////////////////////////
        //不压缩写入数据
        ///////////////////////////////////////////////////
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
			// putString has to write exactly the number of bytes that GetStringBufSize counted.
			_buf.putString(reloginKey);
        }

        
		/////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            // The size is computed from the key as it is at this call.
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
            // A null buffer is ignored. Otherwise the header and the string are written into the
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
            // Allocates only the payload for the string, with no order bytes.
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
            // No order bytes are skipped, so the wrapped array must begin with the string entry.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
		
		/////////////////////////////////////////////////
        //接收读出封包
        /////////////////////////////////////////////////
        public void readPackage(ALProtocolBuf _buf)
        {
            // ReadUnzipBuf reads directly from this buffer, so any order bytes must already have
            // been consumed.
            ReadUnzipBuf(_buf);
        }

    }
}
