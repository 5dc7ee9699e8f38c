/*
 * Builds and parses the request at main order 3, sub order 28, which carries no fields. Both body
 * methods are empty, so makeFullPackage emits only the two order bytes and makePackage an empty
 * body. The literals written in the makeFullPackage overloads must track getMainOrder and
 * getSubOrder.
 */
using UnityEngine;

namespace OBLANOR.p003_NormalOp
{
    /**请求赛季排行榜*/
    public class OBLANOR_003_028_ReqSeasonRankList : ALBasicProtocolPack._IALProtocolStructure
    {    
        public OBLANOR_003_028_ReqSeasonRankList()
        {
        }

        public byte getMainOrder()
        {
           	return 3;
        }

        public byte getSubOrder()
        {
        	return 28;
        }

        public int GetBufSize()
        {
            // Nothing is serialized in the body, so its size is 0.
            var retBufSize = 0;

            return retBufSize;
        }

        public int GetFullPackBufSize()
        {
            // The 2 bytes are the main and sub order alone.
            var retBufSize = 2;

            return retBufSize;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {    
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
        }

        public byte[] makeFullPackage()
        {
            // 0 + 2 gives a 2-byte buffer holding 3 and 28.
            var bufSize = GetBufSize() + 2;
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            buf.put(3);
            buf.put(28);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // Passing null writes nothing and raises no error.
            if(_recBuf == null)
            {
                return;
            }

            _recBuf.put(3);
            _recBuf.put(28);
            PutUnzipBuf(_recBuf);
        }

        public byte[] makePackage()
        {
            var bufSize = GetBufSize();
            // This is a zero-length allocation, since the body is empty.
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            // ReadUnzipBuf takes no fields, so the array has no effect here.
            var readBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(readBuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
