/*
 * Wraps one nested guild member structure as the message with main order 14 and sub order 106, and
 * turns it into bytes and back. The body is an int length prefix followed by the member's own
 * bytes. When reading, the prefix is used to move to the block's end after the member has read
 * itself. Both makeFullPackage overloads prefix the two order bytes. makePackage and both
 * readPackage overloads deal with the body only.
 */
namespace ZALSALIO.p014_GuildOp
{
    public class ZALSALIO_014_106_OnAddMember : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// The constructor creates it and setNewMember can replace it. Sizing, reading and writing
        /// all call through it, so it must not be null.
        /// </summary>
        private Common.Common_GuildMemberInfo newMember;

        public ZALSALIO_014_106_OnAddMember()
        {
            newMember = new Common.Common_GuildMemberInfo();
        }

        public byte getMainOrder() { return 14; }
        public byte getSubOrder() { return 106; }
        public Common.Common_GuildMemberInfo getNewMember() { return newMember; }
        public void setNewMember(Common.Common_GuildMemberInfo _newMember) { this.newMember = _newMember; }

        /////////////////////////////////////////////////////////////////////
        //  Buf长度获取函数
        /////////////////////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int nSize = 0;
            // Four bytes for the prefix plus the member's size. A member size of 25 gives 29, and
            // 31 for the full package.
            nSize += 4 + this.newMember.GetBufSize();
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
            int nLen = _buf.getInt();
            // The start of the member block, just after the prefix.
            int nLen2 = _buf.getCurPos();
            this.newMember.ReadUnzipBuf(_buf);
            // Seeks to start plus declared length, so bytes the member reader did not use are
            // skipped and an over-read is rolled back. For example, start 4 with length 25 leaves
            // the position at 29.
            _buf.setPosition(nLen2 + nLen);
        }
        /////////////////////////////////////////////////////////////////////
        //  写单个结构数据函数
        /////////////////////////////////////////////////////////////////////
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The prefix is the member's GetBufSize, which must equal what its PutUnzipBuf writes
            // for the read-side skip to line up.
            _buf.putInt(this.newMember.GetBufSize());
            this.newMember.PutUnzipBuf(_buf);
        }

        /////////////////////////////////////////////////////////////////////
        //  打成整包函数,内部生成buf，第一次生成包时使用
        /////////////////////////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            ALBasicProtocolPack.ALProtocolBuf buf;
            // The same figure as GetFullPackBufSize: the body plus two order bytes.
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
            // A null buffer means nothing is written.
            if (null == _recBuf)
            {
                return;
            }
            // Order bytes first, then the body, in the caller's buffer.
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
            // Allocates only the body: the prefix and the member bytes.
            buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /////////////////////////////////////////////////////////////////////
        //  解包函数,单个协议结构不含协议头
        /////////////////////////////////////////////////////////////////////
        public void readPackage(byte[] _buf)
        {
            // The array is read as a body whose first four bytes are the length prefix.
            ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
