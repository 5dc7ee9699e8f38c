/*
 * Builds and parses the gift card code request, sent as main order 3 and sub order 22. The body is
 * one string, so both size methods ask ALProtocolCommon.GetStringBufSize how many bytes the
 * current code needs. makeFullPackage writes the two order bytes and then the body, while
 * makePackage writes the body alone. Both readPackage overloads decode straight into the body, so
 * a caller has to consume the two order bytes before passing the buffer in.
 */
using UnityEngine;

namespace OBLANOR.p003_NormalOp
{
    /**请求通过礼品卡号领取礼品*/
    public class OBLANOR_003_022_ReqGetGiftByCode : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// The constructor sets this to string.Empty, so a new request already holds a string to
        /// measure and write.
        /// </summary>
        private string giftCode;
    
        public OBLANOR_003_022_ReqGetGiftByCode()
        {
            giftCode = string.Empty;
        }

        public byte getMainOrder()
        {
           	return 3;
        }

        public byte getSubOrder()
        {
        	return 22;
        }

        public string getGiftCode()
        {
            return giftCode;
        }

        public void setGiftCode(string _giftCode)
        {
            giftCode = _giftCode;
        }

        public int GetBufSize()
        {
            var retBufSize = 0;
            // The body is just the measured string, so the result changes whenever setGiftCode
            // changes the code.
            retBufSize += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(giftCode);

            return retBufSize;
        }

        public int GetFullPackBufSize()
        {
            // The starting value of 2 covers the main and sub order bytes that makeFullPackage
            // writes before the body.
            var retBufSize = 2;
            retBufSize += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(giftCode);

            return retBufSize;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {    
            giftCode = _buf.getString();
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putString(giftCode);
        }

        public byte[] makeFullPackage()
        {
            // The allocation is sized from the current code, so the code should not change between
            // sizing and PutUnzipBuf.
            var bufSize = GetBufSize() + 2;
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            // These literals repeat getMainOrder and getSubOrder and must be changed together with
            // them.
            buf.put(3);
            buf.put(22);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // With a null target this overload returns without writing anything, and the caller
            // gets no error.
            if(_recBuf == null)
            {
                return;
            }

            _recBuf.put(3);
            _recBuf.put(22);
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
            // The array must start at the string itself, because ReadUnzipBuf reads from the start
            // of the buffer with no header skip.
            var readBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(readBuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
