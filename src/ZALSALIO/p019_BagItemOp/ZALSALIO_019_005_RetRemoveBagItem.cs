/*
 * Carries one long item id as the body of the message tagged main order 19, sub order 5.
 * PutUnzipBuf and ReadUnzipBuf each handle only that 8-byte value. makePackage returns it bare;
 * makeFullPackage first writes the main and sub order bytes, for a 10-byte package.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p019_BagItemOp
{
    //reply to remove bag item function
    public class ZALSALIO_019_005_RetRemoveBagItem : _IALProtocolStructure
    {
        public byte getMainOrder()
        {
            return 19;
        }

        public byte getSubOrder()
        {
            return 5;
        }


        //item guid
        private long itemId;

        public ZALSALIO_019_005_RetRemoveBagItem()
        {
            itemId = 0;
        }

        //get
        public long getItemId()
        {
            return itemId;
        }

        //set
        public void setItemId(long _itemId)
        {
             itemId= _itemId;
        }

        public int GetBufSize()
        {
            // 8 bytes, the width of the long item id; GetFullPackBufSize gives 10 with the order
            // bytes.
            int len=  8 ;
            return len;
        }

        public int GetFullPackBufSize()
        {
            int len=  10 ;
            return len;
        }

        //无压缩
        //Unzipped buff
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            itemId = _buf.getLong();
        }

        //put information into buffer
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(itemId);
        }

        //make full package
        public byte[] makeFullPackage()
        {
            // Two extra bytes for the order header, so the result is exactly 10 bytes.
            int len = GetBufSize()+2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(len);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);

            return buf.getBuf();
        }


        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Does nothing for a null buffer; otherwise appends header and id at its current
            // position, needing 10 free bytes.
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
            // Reads the id from where the buffer's position starts; order bytes are not consumed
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
