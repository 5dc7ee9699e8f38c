/*
 * Holds three integers (server type id, area tag index and user index) and turns them into bytes
 * or reads them back through ALProtocolBuf. PutUnzipBuf writes the three integers in field order
 * and ReadUnzipBuf reads them in that same order. A full package adds the main and sub order
 * bytes, both 0 here, ahead of the 12-byte body. A raw package is the body alone.
 */
namespace Common
{
    public class Common_USInfo : ALBasicProtocolPack._IALProtocolStructure
    {
        private int serverTypeId;
        private int areaTagIdx;
        private int userIndex;
        //构造函数
        public Common_USInfo()
        {
            // All three fields start at 0 until a setter or a read replaces them.
            this.serverTypeId = 0;
            this.areaTagIdx = 0;
            this.userIndex = 0;
        }
        //获取主序号
        public byte getMainOrder()
        {
            // Both order bytes are always 0, so a full package always starts with two zero bytes.
            return 0;
        }
        //获取下级序号
        public byte getSubOrder()
        {
            return 0;
        }
        // ------------------------------------------------------------------------------
        //	Getter and Setter
        // ------------------------------------------------------------------------------
        //applyto 服务器类型ID
        public int getServerTypeId()
        {
            return this.serverTypeId;
        }
        public void setServerTypeId(int _serverTypeId)
        {
            this.serverTypeId = _serverTypeId;
        }
        //applyto 服务器所属地域标签
        public int getAreaTagIdx()
        {
            return this.areaTagIdx;
        }
        public void setAreaTagIdx(int _areaTagIdx)
        {
            this.areaTagIdx = _areaTagIdx;
        }
        //applyto 用户ID
        public int getUserIndex()
        {
            return this.userIndex;
        }
        public void setUserIndex(int _userIndex)
        {
            this.userIndex = _userIndex;
        }

        // ------------------------------------------------------------------------------
        //	Recieving and Sending
        // ------------------------------------------------------------------------------
        //获取包体大小
        public int GetBufSize()
        {
            // Each int takes 4 bytes, so the body is 12 bytes. Adding or reordering fields means
            // changing this sum and both ReadUnzipBuf and PutUnzipBuf together.
            int bufSize = 4  	//applyto 服务器类型ID
              + 4  	//applyto 服务器所属地域标签
              + 4;  	//applyto 用户ID
            return bufSize;
        }
        //获取整个包大小
        public int GetFullPackBufSize()
        {
            // The 12-byte body plus the two order bytes gives 14.
            int fullPackSize = GetBufSize() + 2;
            return	fullPackSize;
        }
        //读取包体
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            //applyto 服务器类型ID
            this.serverTypeId = _buf.getInt();
            //applyto 服务器所属地域标签
            this.areaTagIdx = _buf.getInt();
            //applyto 用户ID
            this.userIndex = _buf.getInt();
        }
        //整理包体
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            //applyto 服务器类型ID
            _buf.putInt(this.serverTypeId);
            //applyto 服务器所属地域标签
            _buf.putInt(this.areaTagIdx);
            //applyto 用户ID
            _buf.putInt(this.userIndex);
        }
        //写包返回buf
        public byte[] makeFullPackage()
        {
            // Repeats the GetFullPackBufSize sum. The 14-byte buffer is filled with the main byte,
            // the sub byte, then the three ints.
            int fullPackSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(fullPackSize);
            recBuf.put(this.getMainOrder());
            recBuf.put(this.getSubOrder());
            //调用打包包体操作
            PutUnzipBuf(recBuf);
            return recBuf.getBuf();
        }
        //写包输出buf
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer writes nothing and raises no error.
            if (_recBuf == null)
            {
                return;
            }
            //填入主序号
            _recBuf.put(this.getMainOrder());
            //填入下级序号
            _recBuf.put(this.getSubOrder());
            //调用打包包体操作
            PutUnzipBuf(_recBuf);
        }
        //写raw包返回buf
        public byte[] makePackage()
        {
            // Allocates the 12-byte body only, with no order bytes.
            int bufSize = GetBufSize();
            ALBasicProtocolPack.ALProtocolBuf recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            //调用打包包体操作
            PutUnzipBuf(recBuf);
            return	recBuf.getBuf();
        }
        //读raw包
        public void readPackage(byte[] _buf)
        {
            // Reads three ints straight from the given bytes, so it matches makePackage output,
            // not the two-byte-prefixed full package.
            ALBasicProtocolPack.ALProtocolBuf _protocolbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(_protocolbuf);
        }
        //读包体buf
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // Reads from wherever the caller's buffer stands, so any order bytes must already have
            // been consumed.
            ReadUnzipBuf(_buf);
        }
    }
}
