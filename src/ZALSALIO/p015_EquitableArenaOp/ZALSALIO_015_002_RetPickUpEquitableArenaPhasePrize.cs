/*
 * Carries a single int result code as the message with main order 15 and sub order 2, and converts
 * it to bytes and back. The body is just that 4-byte int, with no length prefix, so a full package
 * is always 6 bytes. Both makeFullPackage overloads add the two order bytes in front. makePackage
 * and readPackage handle only the 4-byte body.
 */
namespace ZALSALIO.p015_EquitableArenaOp
{
    public class ZALSALIO_015_002_RetPickUpEquitableArenaPhasePrize : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Zero from the constructor until setErrCode or a read assigns it. The code carries no
        /// meaning table of its own.
        /// </summary>
        private int errCode;

        public ZALSALIO_015_002_RetPickUpEquitableArenaPhasePrize()
        {
            errCode = 0;
        }

        public byte getMainOrder() { return 15; }
        public byte getSubOrder() { return 2; }
        public int getErrCode() { return errCode; }
        public void setErrCode(int _errCode) { this.errCode = _errCode; }

        /////////////////////////////////////////////////////////////////////
        //  Buf长度获取函数
        /////////////////////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int nSize = 0;
            // Four bytes for the one int. This must track any change to the fields PutUnzipBuf
            // writes.
            nSize += 4;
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
            // Read at the current position, with no prefix to skip.
            this.errCode = _buf.getInt();
        }
        /////////////////////////////////////////////////////////////////////
        //  写单个结构数据函数
        /////////////////////////////////////////////////////////////////////
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(this.errCode);
        }

        /////////////////////////////////////////////////////////////////////
        //  打成整包函数,内部生成buf，第一次生成包时使用
        /////////////////////////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            ALBasicProtocolPack.ALProtocolBuf buf;
            // 4 + 2 = 6 bytes: the two order bytes, then the code.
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
            // The header must come before the body, since readers of full packages take the order
            // bytes first.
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
            // Four bytes, holding only the code.
            buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /////////////////////////////////////////////////////////////////////
        //  解包函数,单个协议结构不含协议头
        /////////////////////////////////////////////////////////////////////
        public void readPackage(byte[] _buf)
        {
            // The array must begin with the int. A full package would have its order bytes read as
            // the top of the code.
            ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
