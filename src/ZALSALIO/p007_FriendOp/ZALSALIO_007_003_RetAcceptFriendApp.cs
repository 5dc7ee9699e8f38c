/*
 * Carries the answer to accepting a friend application (main order 7, sub order 3): an error code
 * and the applying player's name. The body is a 4-byte int followed by the string as ALProtocolBuf
 * encodes it. GetBufSize sizes exactly that, and the make methods use it to allocate, adding two
 * bytes for the order bytes in full packages.
 */
using System;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p007_FriendOp
{
    public class ZALSALIO_007_003_RetAcceptFriendApp : _IALProtocolStructure
    {
        private Int32 errCode;
        private string playerName;

        public ZALSALIO_007_003_RetAcceptFriendApp()
        {
            errCode = 0;
            playerName = string.Empty;
        }

        public byte getMainOrder()
        {
            return 7;
        }

        public byte getSubOrder()
        {
            return 3;
        }


        public System.Int32 getErrCode()
        {
            return errCode;
        }

        public void setErrCode(System.Int32 _errCode)
        {
            errCode = _errCode;
        }

        //	请求加好友玩家名称
        public string getPlayerName()
        {
            return playerName;
        }

        public void setPlayerName(string _playerName)
        {
            playerName = _playerName;
        }


        //-----------------------------------
        // 获取协议组装后的字节数组大小
        //-----------------------------------
        public int GetBufSize()
        {
            int bufSize = 0;

            // 4 bytes for errCode plus whatever ALProtocolCommon.GetStringBufSize reports for
            // playerName.
            bufSize += 4;
            bufSize += ALProtocolCommon.GetStringBufSize(playerName);

            return bufSize;

        }

        public int GetFullPackBufSize()
        {
            // The starting 2 covers the main and sub order bytes, then the same body fields are
            // added.
            int bufSize = 2;

            bufSize += 4;
            bufSize += ALProtocolCommon.GetStringBufSize(playerName);

            return bufSize;

        }

        //--------------------------------------------------
        // 从协议缓冲中读取“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The int must be read before the string because PutUnzipBuf writes them in that
            // order.
            errCode = _buf.getInt();
            playerName = _buf.getString();

        }

        //--------------------------------------------------
        // 从协议缓冲中写入“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // Writes the same two fields that GetBufSize counted, so the allocated buffer is
            // filled exactly.
            _buf.putInt(errCode);
            _buf.putString(playerName);

        }

        //------------------------------------------------------------------
        // 创建完整的二进制数据包（包括：主协议号、副协议号、AL头信息、协议主体）
        //------------------------------------------------------------------
        public byte[] makeFullPackage()
        {
            // Body size plus two for the order bytes 7 and 3, which are written first.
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
            // Without a buffer the method returns and writes nothing.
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
            // Body only, with no order bytes; the size matches what PutUnzipBuf writes.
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
            // The array is read from its start as a body, so it must not carry the order bytes.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
