/*
 * Carries a member's long uid and an online flag as the message with main order 14 and sub order
 * 109, and converts them to bytes and back. The body is the 8-byte long followed by one byte for
 * the flag, with no length prefix, so the body is always 9 bytes and a full package 11. Read and
 * write keep the same field order. Both makeFullPackage overloads add the two order bytes.
 * makePackage and readPackage use the body alone.
 */
namespace ZALSALIO.p014_GuildOp
{
    public class ZALSALIO_014_109_OnMemberOnlineStateChanged : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Zero until set or read.
        /// </summary>
        private long uid;
        /// <summary>
        /// False from the constructor. On the wire it becomes a single byte.
        /// </summary>
        private bool isOnline;

        public ZALSALIO_014_109_OnMemberOnlineStateChanged()
        {
            uid = 0;
            isOnline = false;
        }

        public byte getMainOrder() { return 14; }
        public byte getSubOrder() { return 109; }
        public long getUid() { return uid; }
        public void setUid(long _uid) { this.uid = _uid; }
        public bool getIsOnline() { return isOnline; }
        public void setIsOnline(bool _isOnline) { this.isOnline = _isOnline; }

        /////////////////////////////////////////////////////////////////////
        //  Buf长度获取函数
        /////////////////////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int nSize = 0;
            // 8 bytes for the uid plus 1 byte for the flag. This must change if a field is added.
            nSize += 9;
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
            // The uid must be read before the flag, in the same order that PutUnzipBuf writes
            // them.
            this.uid = _buf.getLong();
            // Only a zero byte reads as false. Any other value, not just 1, reads as true.
            this.isOnline = _buf.get() == (byte)0 ? false : true;
        }
        /////////////////////////////////////////////////////////////////////
        //  写单个结构数据函数
        /////////////////////////////////////////////////////////////////////
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(this.uid);
            // The flag is written as exactly 1 or 0.
            _buf.put(this.isOnline ? (byte)1 : (byte)0);
        }

        /////////////////////////////////////////////////////////////////////
        //  打成整包函数,内部生成buf，第一次生成包时使用
        /////////////////////////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            ALBasicProtocolPack.ALProtocolBuf buf;
            // 9 + 2 = 11 bytes: the two order bytes, the uid and the flag.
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
            // A null buffer returns with nothing written.
            if (null == _recBuf)
            {
                return;
            }
            // The header precedes the body in the caller's buffer, which needs 11 bytes of room.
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
            // Nine bytes, without order bytes.
            buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /////////////////////////////////////////////////////////////////////
        //  解包函数,单个协议结构不含协议头
        /////////////////////////////////////////////////////////////////////
        public void readPackage(byte[] _buf)
        {
            // The array must start with the uid. A full package would misplace both fields by two
            // bytes.
            ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
