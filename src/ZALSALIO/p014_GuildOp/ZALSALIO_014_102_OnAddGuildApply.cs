/*
 * Wraps one nested guild-apply structure as the message with main order 14 and sub order 102, and
 * converts it to bytes and back. On the wire, the body is an int length prefix followed by the
 * nested structure's own bytes. The reader uses that prefix to jump to the end of the block after
 * the nested read. Both makeFullPackage overloads add the two order bytes in front. makePackage
 * and both readPackage overloads work on the body alone.
 */
namespace ZALSALIO.p014_GuildOp
{
    public class ZALSALIO_014_102_OnAddGuildApply : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// The constructor creates it and setGuildApplyInfo can replace it. Sizing, reading and
        /// writing all dereference it, so it must be non-null whenever they are called.
        /// </summary>
        private Common.Common_GuildApplyInfo guildApplyInfo;

        public ZALSALIO_014_102_OnAddGuildApply()
        {
            guildApplyInfo = new Common.Common_GuildApplyInfo();
        }

        public byte getMainOrder() { return 14; }
        public byte getSubOrder() { return 102; }
        public Common.Common_GuildApplyInfo getGuildApplyInfo() { return guildApplyInfo; }
        public void setGuildApplyInfo(Common.Common_GuildApplyInfo _guildApplyInfo) { this.guildApplyInfo = _guildApplyInfo; }

        /////////////////////////////////////////////////////////////////////
        //  Buf长度获取函数
        /////////////////////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int nSize = 0;
            // The length prefix adds four bytes on top of the nested size. A nested size of 16
            // gives 20 for the body and 22 for the full package.
            nSize += 4 + this.guildApplyInfo.GetBufSize();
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
            // The position after the prefix is taken as the start of the nested block.
            int nLen2 = _buf.getCurPos();
            this.guildApplyInfo.ReadUnzipBuf(_buf);
            // Seeking to start plus declared length makes the next read begin at the block's end
            // even if the nested reader stopped early or ran past it. For example, start 6 with
            // length 16 leaves the position at 22.
            _buf.setPosition(nLen2 + nLen);
        }
        /////////////////////////////////////////////////////////////////////
        //  写单个结构数据函数
        /////////////////////////////////////////////////////////////////////
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The prefix is the nested GetBufSize, so that method must agree with the nested
            // PutUnzipBuf or readers will skip to the wrong place.
            _buf.putInt(this.guildApplyInfo.GetBufSize());
            this.guildApplyInfo.PutUnzipBuf(_buf);
        }

        /////////////////////////////////////////////////////////////////////
        //  打成整包函数,内部生成buf，第一次生成包时使用
        /////////////////////////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            ALBasicProtocolPack.ALProtocolBuf buf;
            int nSize = GetBufSize() + 2; //主协议号，子协议号
            // Allocates exactly body plus two, matching GetFullPackBufSize.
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
            // Null input is ignored and nothing is written.
            if (null == _recBuf)
            {
                return;
            }
            // The order bytes are written ahead of the body in the caller's buffer, which needs
            // room for GetFullPackBufSize bytes.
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
            // Body only, with no order bytes.
            buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /////////////////////////////////////////////////////////////////////
        //  解包函数,单个协议结构不含协议头
        /////////////////////////////////////////////////////////////////////
        public void readPackage(byte[] _buf)
        {
            // Reads from the start of the array as a body. The first four bytes are taken as the
            // length prefix.
            ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
