/*
 * Holds the list of mail IDs in a reply with main order 6 and sub order 6, and converts it to and
 * from bytes through ALProtocolBuf. The body is a 16-bit count followed by one 8-byte long per ID.
 * GetBufSize sizes that body so the make methods can allocate exactly, and full packages put the
 * two order bytes in front. readPackage parses a body only, so any order bytes must already be
 * consumed.
 */
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace ZALSALIO.p006_MailOp
{
    public class ZALSALIO_006_006_RetQuickDelMail : _IALProtocolStructure
    {
        /// <summary>
        /// Filled by addMailIds or by ReadUnzipBuf; its Count becomes the count written ahead of
        /// the IDs.
        /// </summary>
        private List<Int64> mailIds;

        public ZALSALIO_006_006_RetQuickDelMail()
        {
            mailIds = new List<Int64>();
        }

        public byte getMainOrder()
        {
            return 6;
        }

        public byte getSubOrder()
        {
            return 6;
        }


        //	成功删除的邮件ID列表
        public List<Int64> getMailIds()
        {
            // Hands out the live list, so changes made through it are what PutUnzipBuf later
            // writes.
            return mailIds;
        }

        public void addMailIds(System.Int64 _mailIds)
        {
            mailIds.Add(_mailIds);
        }

        //-----------------------------------
        // 获取协议组装后的字节数组大小
        //-----------------------------------
        public int GetBufSize()
        {
            int bufSize = 0;

            // Two bytes for the count plus eight per ID, e.g. three IDs give 2 + 24 = 26 bytes.
            bufSize += 2 + mailIds.Count * 8;

            return bufSize;

        }

        public int GetFullPackBufSize()
        {
            // Starts at 2 for the main and sub order bytes, so three IDs give 28.
            int bufSize = 2;

            bufSize += 2 + mailIds.Count * 8;

            return bufSize;

        }

        //--------------------------------------------------
        // 从协议缓冲中读取“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            short mailIdsCount = _buf.getShort();
            // A zero or negative count reads nothing.
            for (short i = 0; i < mailIdsCount; i++)
            {
                System.Int64 mailIds = 0;

                mailIds = _buf.getLong();
                // Each ID is appended to what the list already holds, so an instance that is read
                // twice keeps its earlier IDs.
                this.mailIds.Add(mailIds);
            }

        }

        //--------------------------------------------------
        // 从协议缓冲中写入“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The count is cast to short, so this format carries at most 32767 IDs.
            _buf.putShort((short)mailIds.Count);
            for (int i = 0; i < mailIds.Count; i++)
            {
                _buf.putLong(mailIds[i]);
            }

        }

        //------------------------------------------------------------------
        // 创建完整的二进制数据包（包括：主协议号、副协议号、AL头信息、协议主体）
        //------------------------------------------------------------------
        public byte[] makeFullPackage()
        {
            // Adds two bytes to the body size for the order bytes written below, ahead of the
            // body.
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
            // A null buffer is ignored and nothing is written.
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
            ReadUnzipBuf(buf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
