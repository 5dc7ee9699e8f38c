/*
 * Builds and parses the request at main order 7, sub order 12, whose body is a single long fuid.
 * The sizes are constant at 8 and 10 bytes. makeFullPackage writes 7 and 12 and then fuid,
 * makePackage writes fuid alone, and readPackage restores fuid from a buffer that starts at the
 * body.
 */
using UnityEngine;

namespace OBLANOR.p007_FriendOp
{
    /**请求设置当前聊天好友*/
    public class OBLANOR_007_012_ReqSetCurrentChatFriend : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Defaults to 0, and any long is passed through without checks.
        /// </summary>
        private long fuid;
    
        public OBLANOR_007_012_ReqSetCurrentChatFriend()
        {
            fuid = 0;
        }

        public byte getMainOrder()
        {
           	return 7;
        }

        public byte getSubOrder()
        {
        	return 12;
        }

        public long getFuid()
        {
            return fuid;
        }

        public void setFuid(long _fuid)
        {
            fuid = _fuid;
        }

        public int GetBufSize()
        {
            // This matches the one putLong in PutUnzipBuf, so GetFullPackBufSize must be updated
            // alongside it.
            var retBufSize = 8;

            return retBufSize;
        }

        public int GetFullPackBufSize()
        {
            // The 8 body bytes plus 2 order bytes give 10.
            var retBufSize = 10;

            return retBufSize;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {    
            fuid = _buf.getLong();
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(fuid);
        }

        public byte[] makeFullPackage()
        {
            // 8 + 2 = 10 bytes, laid out as 7, 12, then fuid.
            var bufSize = GetBufSize() + 2;
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            buf.put(7);
            buf.put(12);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target is ignored without error.
            if(_recBuf == null)
            {
                return;
            }

            _recBuf.put(7);
            _recBuf.put(12);
            PutUnzipBuf(_recBuf);
        }

        public byte[] makePackage()
        {
            var bufSize = GetBufSize();
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            // ReadUnzipBuf reads fuid from the start of the array, so the order bytes must not be
            // included.
            var readBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(readBuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
