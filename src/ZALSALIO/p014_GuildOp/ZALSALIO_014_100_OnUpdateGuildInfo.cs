/*
 * Wraps one nested guild-info structure as a message with main order 14 and sub order 100, and
 * turns it into bytes and back. PutUnzipBuf writes an int length prefix and then the nested
 * structure's own bytes. ReadUnzipBuf reads that prefix, lets the nested structure read itself,
 * and then moves to the end of the declared block. Both makeFullPackage overloads put the two
 * order bytes in front of the body. makePackage and both readPackage overloads handle the body
 * alone, so input to readPackage must not start with the two order bytes.
 */
namespace ZALSALIO.p014_GuildOp
{
    public class ZALSALIO_014_100_OnUpdateGuildInfo : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// The constructor creates it and setGuildInfo can replace it. The size, read and write
        /// methods all dereference it, so it must not be null when any of them runs.
        /// </summary>
        private Common.Common_GuildInfo guildInfo;

        public ZALSALIO_014_100_OnUpdateGuildInfo()
        {
            guildInfo = new Common.Common_GuildInfo();
        }

        public byte getMainOrder() { return 14; }
        public byte getSubOrder() { return 100; }
        public Common.Common_GuildInfo getGuildInfo() { return guildInfo; }
        public void setGuildInfo(Common.Common_GuildInfo _guildInfo) { this.guildInfo = _guildInfo; }

        /////////////////////////////////////////////////////////////////////
        //  Buf长度获取函数
        /////////////////////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int nSize = 0;
            // Counts four bytes for the int length prefix written by PutUnzipBuf, plus the nested
            // size. For example, a nested size of 20 gives 24 here and 26 from GetFullPackBufSize.
            nSize += 4 + this.guildInfo.GetBufSize();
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
            // Marks the position just after the length prefix, which is where the nested block
            // starts.
            int nLen2 = _buf.getCurPos();
            this.guildInfo.ReadUnzipBuf(_buf);
            // Jumps to the block's declared end whether the nested reader used fewer or more bytes
            // than the prefix says, so the next field is read from the right place. For example, a
            // prefix of 20 read with the position then at 10 leaves the position at 30.
            _buf.setPosition(nLen2 + nLen);
        }
        /////////////////////////////////////////////////////////////////////
        //  写单个结构数据函数
        /////////////////////////////////////////////////////////////////////
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The prefix comes from the nested GetBufSize rather than from counting written bytes.
            // The skip in ReadUnzipBuf only lands correctly if that figure matches what the nested
            // PutUnzipBuf writes.
            _buf.putInt(this.guildInfo.GetBufSize());
            this.guildInfo.PutUnzipBuf(_buf);
        }

        /////////////////////////////////////////////////////////////////////
        //  打成整包函数,内部生成buf，第一次生成包时使用
        /////////////////////////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            ALBasicProtocolPack.ALProtocolBuf buf;
            int nSize = GetBufSize() + 2; //主协议号，子协议号
            // The capacity is the same figure GetFullPackBufSize returns: the body plus one byte
            // for each order number.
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
            // A null buffer makes this overload return quietly, with nothing written and no error.
            if (null == _recBuf)
            {
                return;
            }
            // The header and body go into the caller's buffer. The caller must make sure it has
            // GetFullPackBufSize bytes of room for this package.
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
            // Allocates only the body size, so the result carries no order bytes.
            buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /////////////////////////////////////////////////////////////////////
        //  解包函数,单个协议结构不含协议头
        /////////////////////////////////////////////////////////////////////
        public void readPackage(byte[] _buf)
        {
            // The array is read as a bare body that starts with the length prefix. A full package
            // would have its order bytes taken as part of that prefix.
            ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
