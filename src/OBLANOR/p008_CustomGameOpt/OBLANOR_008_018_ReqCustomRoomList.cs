/*
 * Builds and parses the request at main order 8, sub order 18, whose body is two ints, type then
 * page. The sizes are fixed at 8 body bytes and 10 in total. Both fields share a type, so swapping
 * the order in only one of PutUnzipBuf and ReadUnzipBuf would exchange their values without any
 * size mismatch. A caller sets both fields before calling makeFullPackage or makePackage.
 */
using UnityEngine;

namespace OBLANOR.p008_CustomGameOpt
{
    /**请求自定义房间列表*/
    public class OBLANOR_008_018_ReqCustomRoomList : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Defaults to 0 and is written first; it is not validated here.
        /// </summary>
        private int type;
        /// <summary>
        /// Defaults to 0; any int, including negatives, is sent unchanged.
        /// </summary>
        private int page;
    
        public OBLANOR_008_018_ReqCustomRoomList()
        {
            type = 0;
            page = 0;
        }

        public byte getMainOrder()
        {
           	return 8;
        }

        public byte getSubOrder()
        {
        	return 18;
        }

        public int getType()
        {
            return type;
        }

        public void setType(int _type)
        {
            type = _type;
        }

        public int getPage()
        {
            return page;
        }

        public void setPage(int _page)
        {
            page = _page;
        }

        public int GetBufSize()
        {
            // 4 bytes for type plus 4 for page gives 8.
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
            // The order must mirror PutUnzipBuf, type then page, or the two ints trade places
            // silently.
            type = _buf.getInt();
            page = _buf.getInt();
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(type);
            _buf.putInt(page);
        }

        public byte[] makeFullPackage()
        {
            // 8 + 2 = 10 bytes, laid out as 8, 18, type, then page.
            var bufSize = GetBufSize() + 2;
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            buf.put(8);
            buf.put(18);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // With null, nothing is written.
            if(_recBuf == null)
            {
                return;
            }

            _recBuf.put(8);
            _recBuf.put(18);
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
            // The array has to begin at type, because no order bytes are skipped.
            var readBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(readBuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
