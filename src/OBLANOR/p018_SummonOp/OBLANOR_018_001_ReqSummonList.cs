/*
 * Defines the request for main order 18, sub order 1, which has no body fields. The sizing methods
 * report 0 for the body and 2 for the full package. Encoding and decoding do nothing, so a full
 * package consists only of the two order bytes.
 */
using System;

namespace OBLANOR.p018_SummonOp
{
    /// <summary>
    /// With no fields, every instance encodes the same way.
    /// </summary>
    public class OBLANOR_018_001_ReqSummonList : ALBasicProtocolPack._IALProtocolStructure
    {

        public OBLANOR_018_001_ReqSummonList()
        {
        }

        /// <summary>
        /// These two bytes are the whole content that makeFullPackage writes.
        /// </summary>
        public Byte getMainOrder(){ return 18; }
        public Byte getSubOrder(){ return 1; }

        /// <summary>
        /// Returns 0 because the body is empty.
        /// </summary>
        public Int32 GetBufSize()
        {
            Int32 _retSize = 0;

           
            return _retSize;
        }
        /// <summary>
        /// Need to set 2 bytes in the beginning of this buffer size
        /// </summary>
        public Int32 GetFullPackBufSize()
        {
            // Returns just the 2 order bytes.
            Int32 nSize = 2;

           
            return nSize;
        }
        /// <summary>
        /// Reads nothing and leaves the buffer's position where it was.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
        }
        /// <summary>
        /// Writes nothing, so makePackage gives an empty body.
        /// </summary>
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
        }

        public Byte[] makeFullPackage()
        {
            // Allocates 2 bytes and writes 18 and then 1.
            Int32 nSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            buf.put(18);
            buf.put(1);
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
            _recBuf.put(18);
			_recBuf.put(1);
            PutUnzipBuf(_recBuf);
        }

        public Byte[] makePackage()
        {
            Int32 nSize = GetBufSize();
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Wraps the array in a new ALProtocolBuf. Decoding reads nothing from it.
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
