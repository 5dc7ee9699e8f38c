/*
 * Builds and parses the request at main order 8, sub order 20, whose body is one long roomid. The
 * body is 8 bytes, or 10 with the order bytes. makeFullPackage writes 8, 20 and then roomid,
 * makePackage writes roomid alone, and readPackage reads roomid from a buffer positioned at the
 * body.
 */
using UnityEngine;

namespace OBLANOR.p008_CustomGameOpt
{
    /**请求搜索自定义房间*/
    public class OBLANOR_008_020_ReqSearchCustomRoom : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Defaults to 0; any long value is sent without checks.
        /// </summary>
        private long roomid;
    
        public OBLANOR_008_020_ReqSearchCustomRoom()
        {
            roomid = 0;
        }

        public byte getMainOrder()
        {
           	return 8;
        }

        public byte getSubOrder()
        {
        	return 20;
        }

        public long getRoomid()
        {
            return roomid;
        }

        public void setRoomid(long _roomid)
        {
            roomid = _roomid;
        }

        public int GetBufSize()
        {
            // The single putLong needs 8 bytes, so this and GetFullPackBufSize must change
            // together if fields change.
            var retBufSize = 8;

            return retBufSize;
        }

        public int GetFullPackBufSize()
        {
            // The 8 body bytes plus the two order bytes give 10.
            var retBufSize = 10;

            return retBufSize;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {    
            roomid = _buf.getLong();
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(roomid);
        }

        public byte[] makeFullPackage()
        {
            // 8 + 2 = 10 bytes, laid out as 8, 20, then roomid.
            var bufSize = GetBufSize() + 2;
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            buf.put(8);
            buf.put(20);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target is skipped with no error and no output.
            if(_recBuf == null)
            {
                return;
            }

            _recBuf.put(8);
            _recBuf.put(20);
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
            // ReadUnzipBuf reads roomid from the first 8 bytes, so the order bytes must already be
            // removed.
            var readBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(readBuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
