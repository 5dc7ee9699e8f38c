/*
 * Carries a single long uid as the message with main order 14 and sub order 105, and converts it
 * to bytes and back. The body is just that 8-byte long, with no length prefix, so the body size is
 * fixed and a full package is 10 bytes. Both makeFullPackage overloads write the two order bytes
 * in front. makePackage and readPackage handle only the body.
 */
namespace ZALSALIO.p014_GuildOp
{
    public class ZALSALIO_014_105_OnRemoveMember : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Zero from the constructor until setUid or a read assigns it.
        /// </summary>
        private long uid;

        public ZALSALIO_014_105_OnRemoveMember()
        {
            uid = 0;
        }

        public byte getMainOrder() { return 14; }
        public byte getSubOrder() { return 105; }
        public long getUid() { return uid; }
        public void setUid(long _uid) { this.uid = _uid; }

        /////////////////////////////////////////////////////////////////////
        //  Buf长度获取函数
        /////////////////////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int nSize = 0;
            // Eight bytes for the long. Keep this count in step with the fields that PutUnzipBuf
            // writes.
            nSize += 8;
            return (nSize);
        }

        /////////////////////////////////////////////////////////////////////
        //  Buf长度获取函数（包括生成整包的协议头大小）
        /////////////////////////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            int nSize = GetBufSize();
            nSize += 2; //主协议号，子协议号
            return (nSize);
        }

        /////////////////////////////////////////////////////////////////////
        //  读单个结构数据函数    
        /////////////////////////////////////////////////////////////////////
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // Read directly at the current position. There is no length prefix to skip.
            this.uid = _buf.getLong();
        }
        /////////////////////////////////////////////////////////////////////
        //  写单个结构数据函数
        /////////////////////////////////////////////////////////////////////
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(this.uid);
        }

        /////////////////////////////////////////////////////////////////////
        //  打成整包函数,内部生成buf，第一次生成包时使用
        /////////////////////////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            ALBasicProtocolPack.ALProtocolBuf buf;
            // 8 + 2 = 10 bytes: the main order, the sub order, then the uid.
            int nSize = GetBufSize() + 2; //主协议号，子协议号
            buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /////////////////////////////////////////////////////////////////////
        //  打成整包函数,不生成buf，使用一个协议生成多个包时使用
        /////////////////////////////////////////////////////////////////////
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer makes this overload a no-op.
            if (null == _recBuf)
            {
                return;
            }
            // Header before body in the caller's buffer, which needs GetFullPackBufSize bytes of
            // room.
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }

        /////////////////////////////////////////////////////////////////////
        //  打成包函数,单个协议结构不含协议头，要加协议头时调用makeFullPackage ()
        /////////////////////////////////////////////////////////////////////
        public byte[] makePackage()
        {
            ALBasicProtocolPack.ALProtocolBuf buf;
            int nSize = GetBufSize();
            // Eight bytes, without order bytes.
            buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /////////////////////////////////////////////////////////////////////
        //  解包函数,单个协议结构不含协议头
        /////////////////////////////////////////////////////////////////////
        public void readPackage(byte[] _buf)
        {
            // The array must begin with the uid. A full package would shift every byte by two.
            ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
