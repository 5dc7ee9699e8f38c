/*
 * Carries a member's long uid and an int state value as the message with main order 14 and sub
 * order 110, and turns them into bytes and back. The body is the 8-byte long followed by the
 * 4-byte int, with no length prefix. The body is therefore always 12 bytes and a full package 14.
 * Reading and writing use the same field order. Both makeFullPackage overloads add the two order
 * bytes, while makePackage and readPackage handle the body alone.
 */
namespace ZALSALIO.p014_GuildOp
{
    public class ZALSALIO_014_110_OnMemberPlayerStateChanged : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Zero from the constructor until assigned.
        /// </summary>
        private long uid;
        /// <summary>
        /// Zero until set or read. The value is carried as is, with no range check.
        /// </summary>
        private int newState;

        public ZALSALIO_014_110_OnMemberPlayerStateChanged()
        {
            uid = 0;
            newState = 0;
        }

        public byte getMainOrder() { return 14; }
        public byte getSubOrder() { return 110; }
        public long getUid() { return uid; }
        public void setUid(long _uid) { this.uid = _uid; }
        public int getNewState() { return newState; }
        public void setNewState(int _newState) { this.newState = _newState; }

        /////////////////////////////////////////////////////////////////////
        //  Buf长度获取函数
        /////////////////////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int nSize = 0;
            // 8 for the uid plus 4 for the int state gives 12. Keep this in step with PutUnzipBuf.
            nSize += 12;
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
            // The uid comes first and the state second, mirroring PutUnzipBuf.
            this.uid = _buf.getLong();
            this.newState = _buf.getInt();
        }
        /////////////////////////////////////////////////////////////////////
        //  写单个结构数据函数
        /////////////////////////////////////////////////////////////////////
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(this.uid);
            _buf.putInt(this.newState);
        }

        /////////////////////////////////////////////////////////////////////
        //  打成整包函数,内部生成buf，第一次生成包时使用
        /////////////////////////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            ALBasicProtocolPack.ALProtocolBuf buf;
            // 12 + 2 = 14 bytes: the order bytes, the uid, then the state.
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
            // A null buffer returns without writing.
            if (null == _recBuf)
            {
                return;
            }
            // The order bytes are written ahead of the body in the caller's buffer.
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
            // Twelve bytes, with no order bytes.
            buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /////////////////////////////////////////////////////////////////////
        //  解包函数,单个协议结构不含协议头
        /////////////////////////////////////////////////////////////////////
        public void readPackage(byte[] _buf)
        {
            // The array must begin with the uid. A full package would have its order bytes read as
            // part of it.
            ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
