/*
 * Wraps a single int error code as the body of the message tagged main order 18, sub order 7.
 * PutUnzipBuf and ReadUnzipBuf move that one 4-byte value. makePackage returns the body without a
 * header. The makeFullPackage overloads put the main order and sub order bytes ahead of it, giving
 * a 6-byte package.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p018_SummonOp
{
    //reply info for summon unlock operation
    public class ZALSALIO_018_007_RetChgUnlockSummon : _IALProtocolStructure
    {
        public byte getMainOrder()
        {
            return 18;
        }

        public byte getSubOrder()
        {
            return 7;
        }


        //error code
        private int errCode;

        public ZALSALIO_018_007_RetChgUnlockSummon()
        {
            errCode = 0;
        }

        //get
        public int getErrCode()
        {
            return errCode;
        }

        //set
        public void setErrCode(int _errCode)
        {
             errCode= _errCode;
        }

        /// <summary>
        /// Always 4, the width of the error code; GetFullPackBufSize returns this plus 2 for the
        /// order bytes.
        /// </summary>
        public int GetBufSize()
        {
            int len=  4 ;
            return len;
        }

        public int GetFullPackBufSize()
        {
            int len=  6 ;
            return len;
        }

        //无压缩
        //Unzipped buff
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            errCode = _buf.getInt();
        }

        //put information into buffer
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(errCode);
        }

        //make full package
        public byte[] makeFullPackage()
        {
            // The +2 reserves room for the main and sub order bytes, so the array returned is
            // exactly 6 bytes.
            int len = GetBufSize()+2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(len);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);

            return buf.getBuf();
        }


        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer makes this a no-op; otherwise the two order bytes and the error code
            // are appended at the buffer's current position.
            if(_recBuf==null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }

        //making package
        public byte[] makePackage()
        {
            int len = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(len);
            PutUnzipBuf(buf);   
            
            return buf.getBuf();
        }

        //read package in bytes
        public void readPackage(byte[] _buf)
        {
            // Expects only the 4-byte body: the order bytes are not read here, so a full package
            // must have them consumed first.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);

            ReadUnzipBuf(buf);
        }

        //read package in buffer
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
