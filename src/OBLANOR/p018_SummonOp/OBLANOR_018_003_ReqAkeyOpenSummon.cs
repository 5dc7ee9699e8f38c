/*
 * Defines the request for main order 18, sub order 3, which carries a position and a diamond cost,
 * each as a 4-byte int. The body is pos followed by costDiamondCount. PutUnzipBuf and ReadUnzipBuf
 * must keep that order, because the wire format has no field tags. The package wrappers put the
 * two order bytes in front of the body or leave them out.
 */
using System;

namespace OBLANOR.p018_SummonOp
{
    public class OBLANOR_018_003_ReqAkeyOpenSummon : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// First body field, encoded as a 4-byte int.
        /// </summary>
        private Int32 pos;
        /// <summary>
        /// Second body field, encoded as a 4-byte int. No check is applied here, so zero or
        /// negative values are sent as given.
        /// </summary>
        private Int32 costDiamondCount;

        public OBLANOR_018_003_ReqAkeyOpenSummon()
        {
            pos = 0;
            costDiamondCount = 0;
        }

        /// <summary>
        /// makeFullPackage writes these two bytes ahead of the body.
        /// </summary>
        public Byte getMainOrder(){ return 18; }
        public Byte getSubOrder(){ return 3; }

        public Int32 getPos(){ return pos; }
        public void setPos(Int32 _pos) { pos = _pos;  }
        public Int32 getCostDiamondCount(){ return costDiamondCount; }
        public void setCostDiamondCount(Int32 _costDiamondCount) { costDiamondCount = _costDiamondCount;  }

        /// <summary>
        /// A fixed 4 + 4 = 8 bytes.
        /// </summary>
        public Int32 GetBufSize()
        {
            Int32 _retSize = 0;
            _retSize += 4;//pos
            _retSize += 4;//costDiamondCount

           
            return _retSize;
        }
        /// <summary>
        /// Need to set 2 bytes in the beginning of this buffer size
        /// </summary>
        public Int32 GetFullPackBufSize()
        {
            // 2 order bytes plus 8 gives 10.
            Int32 nSize = 2;
            nSize += 4;//pos
            nSize += 4;//costDiamondCount

           
            return nSize;
        }
        /// <summary>
        /// Reads pos and then the cost. Reversing these lines would swap the two values without any
        /// error.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            pos = _buf.getInt();
            costDiamondCount = _buf.getInt();
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(pos);
            _buf.putInt(costDiamondCount);
        }

        public Byte[] makeFullPackage()
        {
            // Allocates 10 bytes and writes 18, 3, pos and then the cost.
            Int32 nSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            buf.put(18);
            buf.put(3);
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
			_recBuf.put(3);
            PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Produces the 8-byte body with no order bytes.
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
