/*
 * Holds the result of a friend request (main order 7, sub order 5): an error code and the target
 * user's ID. The body is always 12 bytes, a 4-byte int then an 8-byte long, so sizing needs no
 * field values. Full packages add the two order bytes for 14, and readPackage reads a body without
 * them.
 */
using System;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p007_FriendOp
{
    public class ZALSALIO_007_005_RetApplyForAdd : _IALProtocolStructure
    {
        private Int32 errCode;
        private Int64 targetUid;

        public ZALSALIO_007_005_RetApplyForAdd()
        {
            errCode = 0;
            targetUid = 0;
        }

        public byte getMainOrder()
        {
            return 7;
        }

        public byte getSubOrder()
        {
            return 5;
        }


        public System.Int32 getErrCode()
        {
            return errCode;
        }

        public void setErrCode(System.Int32 _errCode)
        {
            errCode = _errCode;
        }

        //	目的uid
        public System.Int64 getTargetUid()
        {
            return targetUid;
        }

        public void setTargetUid(System.Int64 _targetUid)
        {
            targetUid = _targetUid;
        }


        //-----------------------------------
        // 获取协议组装后的字节数组大小
        //-----------------------------------
        public int GetBufSize()
        {
            int bufSize = 0;

            // 4 for errCode plus 8 for targetUid gives a fixed 12-byte body.
            bufSize += 4;
            bufSize += 8;

            return bufSize;

        }

        public int GetFullPackBufSize()
        {
            // 2 order bytes plus the 12-byte body give 14.
            int bufSize = 2;

            bufSize += 4;
            bufSize += 8;

            return bufSize;

        }

        //--------------------------------------------------
        // 从协议缓冲中读取“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The read order, int then long, matches PutUnzipBuf; swapping them would misread both
            // fields.
            errCode = _buf.getInt();
            targetUid = _buf.getLong();
        }

        //--------------------------------------------------
        // 从协议缓冲中写入“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // Writes the int first and the long second, the same layout ReadUnzipBuf expects.
            _buf.putInt(errCode);
            _buf.putLong(targetUid);
        }

        //------------------------------------------------------------------
        // 创建完整的二进制数据包（包括：主协议号、副协议号、AL头信息、协议主体）
        //------------------------------------------------------------------
        public byte[] makeFullPackage()
        {
            // 12 + 2 = 14 bytes, filled by the order bytes 7 and 5 and then the body.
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
            // A null buffer is skipped without writing.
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
            // A 12-byte body only, without order bytes.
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
            // Expects the 12 body bytes at the start of the array, with no order bytes in front.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
