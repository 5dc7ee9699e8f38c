/*
 * Defines the request for main order 18, sub order 2, which carries one 4-byte position value. The
 * sizing, encoding and decoding methods deal only with that int, and the package wrappers put the
 * two order bytes in front of it or leave them out.
 */
using System;

namespace OBLANOR.p018_SummonOp
{
    public class OBLANOR_018_002_ReqUnlockSummon : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// The only body field, encoded as a 4-byte int. No range check is applied here, so any
        /// Int32 value is sent as given.
        /// </summary>
        private Int32 pos;

        public OBLANOR_018_002_ReqUnlockSummon()
        {
            pos = 0;
        }

        /// <summary>
        /// makeFullPackage writes these two bytes ahead of the body.
        /// </summary>
        public Byte getMainOrder(){ return 18; }
        public Byte getSubOrder(){ return 2; }

        public Int32 getPos(){ return pos; }
        public void setPos(Int32 _pos) { pos = _pos;  }

        /// <summary>
        /// Always 4, since the body holds only pos.
        /// </summary>
        public Int32 GetBufSize()
        {
            Int32 _retSize = 0;
            _retSize += 4;//pos

           
            return _retSize;
        }
        /// <summary>
        /// Need to set 2 bytes in the beginning of this buffer size
        /// </summary>
        public Int32 GetFullPackBufSize()
        {
            // 2 order bytes plus 4 gives 6.
            Int32 nSize = 2;
            nSize += 4;//pos

           
            return nSize;
        }
        /// <summary>
        /// Expects the buffer to sit at pos, past any order header.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            pos = _buf.getInt();
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(pos);
        }

        public Byte[] makeFullPackage()
        {
            // Allocates 6 bytes and writes 18, 2 and then pos.
            Int32 nSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            buf.put(18);
            buf.put(2);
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
			_recBuf.put(2);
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
