/*
 * Wraps a single int error code as the body of the message tagged main order 20, sub order 3. The
 * whole body is that one 4-byte value, written by PutUnzipBuf and read by ReadUnzipBuf.
 * makePackage returns it as is. makeFullPackage places the main and sub order bytes in front,
 * giving 6 bytes in all.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p020_GrowthOp
{
    //reply the result of taking sub rewad
    public class ZALSALIO_020_003_RetTakeSubReward : _IALProtocolStructure
    {
        public byte getMainOrder()
        {
            return 20;
        }

        public byte getSubOrder()
        {
            return 3;
        }


        //error code
        private int errorCode;

        public ZALSALIO_020_003_RetTakeSubReward()
        {
            errorCode = 0;
        }

        //get
        public int getErrorCode()
        {
            return errorCode;
        }

        //set
        public void setErrorCode(int _errorCode)
        {
             errorCode= _errorCode;
        }

        public int GetBufSize()
        {
            // Always 4, the width of the error code; the full-package size of 6 adds the two order
            // bytes.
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
            errorCode = _buf.getInt();
        }

        //put information into buffer
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(errorCode);
        }

        //make full package
        public byte[] makeFullPackage()
        {
            // Reserves room for the main and sub order bytes plus the body, matching the three
            // writes below.
            int len = GetBufSize()+2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(len);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);

            return buf.getBuf();
        }


        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Nothing happens for a null buffer; otherwise the header and error code go at the
            // buffer's current position.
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
            // Expects the array to start at the error code, since the order bytes are not read
            // here.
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
