/*
 * Defines the reply for main order 17, sub order 5, which carries an error code and a race value.
 * The body is the 4-byte code followed by the 8-byte race. PutUnzipBuf and ReadUnzipBuf must keep
 * this order to stay matched. The package wrappers either put the two order bytes in front of the
 * body or leave them out.
 */
using System;

namespace OBLANOR.p017_CasualOp
{
    public class ZALSALIO_017_005_RetChooseRace : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// First in the body, as a 4-byte int.
        /// </summary>
        private Int32 errCode;
        /// <summary>
        /// Second in the body, as an 8-byte long.
        /// </summary>
        private Int64 race;

        public ZALSALIO_017_005_RetChooseRace()
        {
            errCode = 0;
            race = 0;
        }

        /// <summary>
        /// makeFullPackage writes these two bytes before the body.
        /// </summary>
        public Byte getMainOrder(){ return 17; }
        public Byte getSubOrder(){ return 5; }

        public Int32 getErrCode(){ return errCode; }
        public void setErrCode(Int32 _errCode) { errCode = _errCode;  }
        public Int64 getRace(){ return race; }
        public void setRace(Int64 _race) { race = _race;  }

        /// <summary>
        /// A fixed 4 + 8 = 12 bytes.
        /// </summary>
        public Int32 GetBufSize()
        {
            Int32 _retSize = 0;
            _retSize += 4;//errCode
            _retSize += 8;//race

           
            return _retSize;
        }
        /// <summary>
        /// Need to set 2 bytes in the beginning of this buffer size
        /// </summary>
        public Int32 GetFullPackBufSize()
        {
            // 2 order bytes plus 12 body bytes gives 14.
            Int32 nSize = 2;
            nSize += 4;//errCode
            nSize += 8;//race

           
            return nSize;
        }
        /// <summary>
        /// Reads the int and then the long. Swapping these lines would misread both fields, because
        /// the reader has no field tags to check against.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            errCode = _buf.getInt();
            race = _buf.getLong();
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(errCode);
            _buf.putLong(race);
        }

        public Byte[] makeFullPackage()
        {
            // Allocates 14 bytes and writes 17, 5, the code and then the race.
            Int32 nSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            buf.put(17);
            buf.put(5);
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
			_recBuf.put(5);
            PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Produces the 12-byte body with no order bytes.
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
