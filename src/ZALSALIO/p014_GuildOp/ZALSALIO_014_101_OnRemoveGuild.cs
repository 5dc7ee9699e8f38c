/*
 * Carries a single long guild id as the message with main order 14 and sub order 101, and converts
 * it to bytes and back. The body is just the 8-byte long, with no length prefix, so the body size
 * is fixed and a full package is always 10 bytes. Both makeFullPackage overloads prefix the two
 * order bytes. makePackage and readPackage handle only the 8-byte body.
 */
namespace ZALSALIO.p014_GuildOp
{
    public class ZALSALIO_014_101_OnRemoveGuild : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Holds 0 from the constructor until setGuildId or a read replaces it.
        /// </summary>
        private long guildId;

        public ZALSALIO_014_101_OnRemoveGuild()
        {
            guildId = 0;
        }

        public byte getMainOrder() { return 14; }
        public byte getSubOrder() { return 101; }
        public long getGuildId() { return guildId; }
        public void setGuildId(long _guildId) { this.guildId = _guildId; }

        /////////////////////////////////////////////////////////////////////
        //  Buf长度获取函数
        /////////////////////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int nSize = 0;
            // A fixed eight bytes for the long that PutUnzipBuf writes. Adding a field means
            // changing this count as well, or the allocating methods will size the buffer wrongly.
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
            // Reads the long straight from the current position, with no length prefix to skip
            // over. The buffer must therefore be positioned exactly at the body.
            this.guildId = _buf.getLong();
        }
        /////////////////////////////////////////////////////////////////////
        //  写单个结构数据函数
        /////////////////////////////////////////////////////////////////////
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(this.guildId);
        }

        /////////////////////////////////////////////////////////////////////
        //  打成整包函数,内部生成buf，第一次生成包时使用
        /////////////////////////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            ALBasicProtocolPack.ALProtocolBuf buf;
            int nSize = GetBufSize() + 2; //主协议号，子协议号
            // 8 + 2 = 10 bytes: the main order, then the sub order, then the long.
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
            // A null buffer makes this overload return with nothing written.
            if (null == _recBuf)
            {
                return;
            }
            // The order bytes must come before the body, because a reader of the full package
            // expects them first.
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
            // Eight bytes, holding only the long and no order bytes.
            buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /////////////////////////////////////////////////////////////////////
        //  解包函数,单个协议结构不含协议头
        /////////////////////////////////////////////////////////////////////
        public void readPackage(byte[] _buf)
        {
            // The array must begin with the long itself. Passing a full package would read the two
            // order bytes as the top of the id.
            ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
