/*
 * Defines the reply for main order 17, sub order 4, which carries a single 4-byte error code. The
 * sizing, encoding and decoding methods handle only that one int, and the package wrappers add or
 * leave out the two order bytes.
 */
using System;

namespace OBLANOR.p017_CasualOp
{
    public class ZALSALIO_017_004_RetSelectCardChoices : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Encoded as a 4-byte int and the only body field, so the body is always 4 bytes.
        /// </summary>
        private Int32 errCode;

        public ZALSALIO_017_004_RetSelectCardChoices()
        {
            errCode = 0;
        }

        /// <summary>
        /// makeFullPackage writes these two bytes ahead of the body.
        /// </summary>
        public Byte getMainOrder(){ return 17; }
        public Byte getSubOrder(){ return 4; }

        public Int32 getErrCode(){ return errCode; }
        public void setErrCode(Int32 _errCode) { errCode = _errCode;  }

        /// <summary>
        /// The body size is fixed at 4 bytes, whatever errCode holds.
        /// </summary>
        public Int32 GetBufSize()
        {
            Int32 _retSize = 0;
            _retSize += 4;//errCode

           
            return _retSize;
        }
        /// <summary>
        /// Need to set 2 bytes in the beginning of this buffer size
        /// </summary>
        public Int32 GetFullPackBufSize()
        {
            // 2 order bytes plus the 4-byte code gives 6.
            Int32 nSize = 2;
            nSize += 4;//errCode

           
            return nSize;
        }
        /// <summary>
        /// Reads the code from the buffer with no order header, so any order bytes must already
        /// have been consumed.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            errCode = _buf.getInt();
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(errCode);
        }

        public Byte[] makeFullPackage()
        {
            // Allocates 4 + 2 = 6 bytes and writes 17, 4 and then the code.
            Int32 nSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            buf.put(17);
            buf.put(4);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer returns quietly and writes nothing.
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(17);
			_recBuf.put(4);
            PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Produces the 4-byte body with no order bytes.
        /// </summary>
        public Byte[] makePackage()
        {
            Int32 nSize = GetBufSize();
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Wraps the array in a new ALProtocolBuf and decodes it as a bare body.
        /// </summary>
        public void readPackage(Byte[] _buf)
        {
            ALBasicProtocolPack.ALProtocolBuf albuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(albuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
