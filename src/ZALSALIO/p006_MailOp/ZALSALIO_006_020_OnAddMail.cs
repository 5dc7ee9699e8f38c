/*
 * Wraps one ZALSALIO_MailBrief as the whole body of a message with main order 6 and sub order 20.
 * Sizing, reading and writing are all handed to that brief, so the byte layout is whatever it
 * defines. The make methods add the two order bytes in front, while readPackage expects the body
 * alone.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p006_MailOp
{
    public class ZALSALIO_006_020_OnAddMail : _IALProtocolStructure
    {
        /// <summary>
        /// Created empty in the constructor and filled in place by ReadUnzipBuf. setMailInfo
        /// replaces it with whatever reference it receives, and a null here makes the size, read
        /// and write calls throw NullReferenceException.
        /// </summary>
        private ZALSALIO_MailBrief mailInfo;

        public ZALSALIO_006_020_OnAddMail()
        {
            mailInfo = new ZALSALIO_MailBrief();
        }

        public byte getMainOrder()
        {
            return 6;
        }

        public byte getSubOrder()
        {
            return 20;
        }


        //	邮件详细简述
        public ZALSALIO_MailBrief getMailInfo()
        {
            return mailInfo;
        }

        public void setMailInfo(ZALSALIO_MailBrief _mailInfo)
        {
            mailInfo = _mailInfo;
        }


        //-----------------------------------
        // 获取协议组装后的字节数组大小
        //-----------------------------------
        public int GetBufSize()
        {
            int bufSize = 0;

            // The body size is exactly the brief's own size; nothing is added for a count or
            // header.
            bufSize += mailInfo.GetBufSize();

            return bufSize;

        }

        public int GetFullPackBufSize()
        {
            // The extra 2 covers the main and sub order bytes.
            int bufSize = 2;

            bufSize += mailInfo.GetBufSize();

            return bufSize;

        }

        //--------------------------------------------------
        // 从协议缓冲中读取“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // Reads into the existing brief object rather than a new one, so a reference taken
            // earlier from getMailInfo sees the parsed values.
            mailInfo.ReadUnzipBuf(_buf);


        }

        //--------------------------------------------------
        // 从协议缓冲中写入“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            mailInfo.PutUnzipBuf(_buf);

        }

        //------------------------------------------------------------------
        // 创建完整的二进制数据包（包括：主协议号、副协议号、AL头信息、协议主体）
        //------------------------------------------------------------------
        public byte[] makeFullPackage()
        {
            // Two header bytes plus the brief's body size, which must match what PutUnzipBuf
            // writes.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);

            buf.put(this.getMainOrder());
            buf.put(this.getSubOrder());

            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        //------------------------------
        // 创建完整的二进制数据包
        //------------------------------
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Returns without writing when no buffer is given.
            if (_recBuf == null)
            {
                return;
            }

            _recBuf.put(this.getMainOrder());
            _recBuf.put(this.getSubOrder());

            PutUnzipBuf(_recBuf);
        }

        //--------------------------------------------
        // 创建二进制数据包（只包括协议主体的数据包，调试用）
        //--------------------------------------------
        public byte[] makePackage()
        {
            // Allocates only the brief's size, so the result has no order bytes.
            int bufSize = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);

            PutUnzipBuf(buf);

            return buf.getBuf();

        }


        //--------------
        // 解析数据包
        //--------------
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            // Parses from the start of the array, so the order bytes must not be included.
            ReadUnzipBuf(buf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
