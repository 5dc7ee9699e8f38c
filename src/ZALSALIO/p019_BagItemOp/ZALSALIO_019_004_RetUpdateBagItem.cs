/*
 * Carries one bag item record as the body of the message tagged main order 19, sub order 4.
 * PutUnzipBuf writes the record as a length-prefixed block: first the record's own GetBufSize as
 * an int, then the record. ReadUnzipBuf reads the prefix, lets the record read itself, then jumps
 * past the declared length. makePackage returns the block; makeFullPackage adds the two order
 * bytes in front.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p019_BagItemOp
{
    //reply to update bag item function
    public class ZALSALIO_019_004_RetUpdateBagItem : _IALProtocolStructure
    {
        public byte getMainOrder()
        {
            return 19;
        }

        public byte getSubOrder()
        {
            return 4;
        }


        //bag item info
        private Common.ZALSALIO_BagItemInfo bagItemInfo;

        public ZALSALIO_019_004_RetUpdateBagItem()
        {
            bagItemInfo = new Common.ZALSALIO_BagItemInfo();
        }

        //get
        public Common.ZALSALIO_BagItemInfo getBagItemInfo()
        {
            return bagItemInfo;
        }

        //set
        public void setBagItemInfo(Common.ZALSALIO_BagItemInfo _bagItemInfo)
        {
             // Swaps in the given record by reference; passing null makes the later read and write
             // calls throw when they dereference it.
             bagItemInfo= _bagItemInfo;
        }

        public int GetBufSize()
        {
            // The 4-byte prefix plus a 20-byte record; it has to stay equal to 4 plus the record's
            // GetBufSize for the allocated buffer to match the bytes written.
            int len=  24 ;
            return len;
        }

        public int GetFullPackBufSize()
        {
            int len=  26 ;
            return len;
        }

        //无压缩
        //Unzipped buff
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            int unzipBufSize = _buf.getInt();
            int readedPos = _buf.getCurPos();
            bagItemInfo.ReadUnzipBuf(_buf);
            // Moving to start plus prefix keeps the position correct even when the record reads a
            // different number of bytes than the prefix declares.
            _buf.setPosition(readedPos + unzipBufSize);
        }

        //put information into buffer
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // Writing the prefix from the record itself is what lets the reader skip exactly this
            // block.
            _buf.putInt(bagItemInfo.GetBufSize());
            bagItemInfo.PutUnzipBuf(_buf);
        }

        //make full package
        public byte[] makeFullPackage()
        {
            int len = GetBufSize()+2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(len);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);

            return buf.getBuf();
        }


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
