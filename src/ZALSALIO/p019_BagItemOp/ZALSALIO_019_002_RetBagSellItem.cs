/*
 * Carries an int error code and two longs, the sold item id and the sold count, as the body of the
 * message tagged main order 19, sub order 2. PutUnzipBuf writes the three fields and ReadUnzipBuf
 * reads them in the same fixed order: error code, id, count. No tags or lengths mark the fields,
 * so both sides must keep that order. makePackage gives the 20-byte body; makeFullPackage prefixes
 * it with the two order bytes.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p019_BagItemOp
{
    //reply to sell item operation
    public class ZALSALIO_019_002_RetBagSellItem : _IALProtocolStructure
    {
        public byte getMainOrder()
        {
            return 19;
        }

        public byte getSubOrder()
        {
            return 2;
        }


        //error code
        private int errCode;
        //sell item guid
        private long sellItemId;
        //sell item number
        private long sellItemCount;

        public ZALSALIO_019_002_RetBagSellItem()
        {
            errCode = 0;
            sellItemId = 0;
            sellItemCount = 0;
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

        //get
        public long getSellItemId()
        {
            return sellItemId;
        }

        //set
        public void setSellItemId(long _sellItemId)
        {
             sellItemId= _sellItemId;
        }

        //get
        public long getSellItemCount()
        {
            return sellItemCount;
        }

        //set
        public void setSellItemCount(long _sellItemCount)
        {
             sellItemCount= _sellItemCount;
        }

        public int GetBufSize()
        {
            // 4 for the int error code plus 8 for each of the two longs gives 20; the full package
            // is 22 with the order bytes.
            int len=  20 ;
            return len;
        }

        public int GetFullPackBufSize()
        {
            int len=  22 ;
            return len;
        }

        //无压缩
        //Unzipped buff
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The order here must mirror PutUnzipBuf exactly, since nothing in the bytes marks
            // where each value starts.
            errCode = _buf.getInt();
            sellItemId = _buf.getLong();
            sellItemCount = _buf.getLong();
        }

        //put information into buffer
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(errCode);
            _buf.putLong(sellItemId);
            _buf.putLong(sellItemCount);
        }

        //make full package
        public byte[] makeFullPackage()
        {
            // Allocates 22 bytes: the main and sub order, then the 20-byte body.
            int len = GetBufSize()+2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(len);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);

            return buf.getBuf();
        }


        /// <summary>
        /// Writes nothing when the target is null; otherwise the 22 bytes go at the target's
        /// current position.
        /// </summary>
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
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
            // Consumes no order bytes, so the array must start at the error code.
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
