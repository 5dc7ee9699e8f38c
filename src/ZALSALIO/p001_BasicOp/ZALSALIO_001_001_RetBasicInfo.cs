/*
 * Encodes a message with main order 1 and sub order 1 that carries two strings, cname and version,
 * followed by an int, timezone. The string sizes come from ALProtocolCommon.GetStringBufSize, so
 * the payload length depends on the current string values. PutUnzipBuf writes cname, version,
 * timezone, and ReadUnzipBuf reads back in that same order. GetBufSize adds the int before the
 * strings, but that only affects the sum, not the wire layout.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p001_BasicOp
{
    public class ZALSALIO_001_001_RetBasicInfo :_IALProtocolStructure
    {
        private string cname;
        private string version;
        private int timezone;
        public ZALSALIO_001_001_RetBasicInfo()
        {
			// Both strings default to string.Empty and timezone defaults to 0 until set or read.
			cname = string.Empty;
			version = string.Empty;
			timezone = 0;
        }

        public byte getMainOrder()
        {
            return 	1;
        }

        public byte getSubOrder()
        {
            return 	1;
        }

        public string getCname()
        {
            return cname; 
        }

        public void setCname(string _cname)
        {
            cname = _cname; 
        }

        public string getVersion()
        {
            return version; 
        }

        public void setVersion(string _version)
        {
            version = _version; 
        }

        public int getTimezone()
        {
            return timezone; 
        }

        public void setTimezone(int _timezone)
        {
            timezone = _timezone; 
        }

        
		////////////////////////////////////////////////////
        ///封包数据所需的字节数
        ////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int _packSize = 0;
		// The 4 bytes for timezone are counted first here, but on the wire timezone comes last.
		// Only the total matters for allocation.
		_packSize += 4;
		// The string sizes come from GetStringBufSize. This must agree with what putString writes,
		// or the allocated buffer will not match the written bytes.
		_packSize += ALProtocolCommon.GetStringBufSize(cname);
		_packSize += ALProtocolCommon.GetStringBufSize(version);
		
			
            return _packSize;
        }
		

        ///////////////////////////////////////////////////
        //完整获取封包时所需要的字节总数
        ///////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            // The payload size plus the two order bytes.
            return GetBufSize() + 2;
        }
		
        ///////////////////////////////////////////////////
        //不压缩读取数据
        ///////////////////////////////////////////////////
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
			// Reads in the order PutUnzipBuf writes: cname, then version, then the 4-byte
			// timezone.
			cname = _buf.getString();
		version = _buf.getString();
		timezone = _buf.getInt();
        }

        ///////////////////////////////////////////////////
        //不压缩写入数据
        ///////////////////////////////////////////////////
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
			// Writing the int after the strings means the strings must be decoded first before
			// timezone can be reached.
			_buf.putString(cname);
			_buf.putString(version);
			_buf.putInt(timezone);
        }

        
		/////////////////////////////////////////////////
        //完整发送封包
        /////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            // The buffer is sized from the current strings, so changing them after this call does
            // not affect the returned bytes.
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
            // Writes nothing on null. Otherwise the two order bytes and the payload go into the
            // caller's buffer.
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
            // Allocates the payload only, with no order bytes.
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
            // No order bytes are consumed, so the array must begin with the encoded cname.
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
