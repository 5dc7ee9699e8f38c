/*
 * Builds and parses the request at main order 7, sub order 11, whose body is a long fuid followed
 * by a string content. The long is a fixed 8 bytes, and the string size comes from
 * ALProtocolCommon.GetStringBufSize, so each buffer size depends on the current content.
 * Serialization writes fuid then content, and reading expects the same order from a buffer
 * positioned at the body. Content should not change between sizing and PutUnzipBuf, because the
 * allocation in makeFullPackage and makePackage is based on the size measured first.
 */
using UnityEngine;

namespace OBLANOR.p007_FriendOp
{
    /**请求发送好友聊天信息*/
    public class OBLANOR_007_011_ReqSendFriendChat : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Defaults to 0 and is always the first 8 bytes of the body.
        /// </summary>
        private long fuid;
        /// <summary>
        /// The constructor sets this to string.Empty, so a new request still has a string to
        /// measure and write.
        /// </summary>
        private string content;
    
        public OBLANOR_007_011_ReqSendFriendChat()
        {
            fuid = 0;
            content = string.Empty;
        }

        public byte getMainOrder()
        {
           	return 7;
        }

        public byte getSubOrder()
        {
        	return 11;
        }

        public long getFuid()
        {
            return fuid;
        }

        public void setFuid(long _fuid)
        {
            fuid = _fuid;
        }

        public string getContent()
        {
            return content;
        }

        public void setContent(string _content)
        {
            content = _content;
        }

        public int GetBufSize()
        {
            // Fixed part for fuid; the measured content is added next.
            var retBufSize = 8;
            retBufSize += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(content);

            return retBufSize;
        }

        public int GetFullPackBufSize()
        {
            // 8 for fuid plus 2 order bytes, before the string is added.
            var retBufSize = 10;
            retBufSize += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(content);

            return retBufSize;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {    
            // Reading the long first is what places the buffer at the string, so this order must
            // mirror PutUnzipBuf.
            fuid = _buf.getLong();
            content = _buf.getString();
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(fuid);
            _buf.putString(content);
        }

        public byte[] makeFullPackage()
        {
            // The size is measured and then written in a separate step, so the allocated length
            // matches only if content stays the same in between.
            var bufSize = GetBufSize() + 2;
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            buf.put(7);
            buf.put(11);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // Returns without writing when no buffer is given.
            if(_recBuf == null)
            {
                return;
            }

            _recBuf.put(7);
            _recBuf.put(11);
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
            // The array must start at fuid, because no order bytes are skipped.
            var readBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(readBuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
