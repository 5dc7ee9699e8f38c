/*
 * Carries a list of bag item records as the body of the message tagged main order 19, sub order 1.
 * The body is a short count followed by one block per record, each block an int length prefix and
 * then the record. GetBufSize sizes this layout for the allocating package methods. PutUnzipBuf
 * writes it and ReadUnzipBuf walks it back, skipping each block by its prefix. Records are added
 * only by addBagItemInfoList or by reading.
 */
using System.Collections.Generic;
using System;

using ALBasicProtocolPack;

namespace ZALSALIO.p019_BagItemOp
{
    //reply to open bag operation
    public class ZALSALIO_019_001_RetBagItemList : _IALProtocolStructure
    {
        public byte getMainOrder()
        {
            return 19;
        }

        public byte getSubOrder()
        {
            return 1;
        }


        //bag item info list
        private List<Common.ZALSALIO_BagItemInfo> bagItemInfoList;

        public ZALSALIO_019_001_RetBagItemList()
        {
            bagItemInfoList = new List<Common.ZALSALIO_BagItemInfo>();
        }

        //get
        public List<Common.ZALSALIO_BagItemInfo> getBagItemInfoList()
        {
            // Returns the live list, so changes made through it are what the next write sends.
            return bagItemInfoList;
        }

        //set
        public void addBagItemInfoList(Common.ZALSALIO_BagItemInfo _bagItemInfoList)
        {
             bagItemInfoList.Add(_bagItemInfoList);
        }

        public int GetBufSize()
        {
            int len=  0 ;
            // 2 bytes for the short count plus 24 per record (4-byte prefix and 20-byte record): 3
            // records give 2 + 72 = 74, and 76 with the order bytes.
            len+= 2+ bagItemInfoList.Count*24;
            return len;
        }

        public int GetFullPackBufSize()
        {
            int len=  2 ;
            len+= 2+ bagItemInfoList.Count*24;
            return len;
        }

        //无压缩
        //Unzipped buff
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // Read records are appended to whatever the list already holds, so reading into a used
            // instance keeps its old entries; a zero or negative count adds nothing.
            short bagItemInfoListCount = _buf.getShort();
            for (int i = 0; i < bagItemInfoListCount; i++)
            {
                Common.ZALSALIO_BagItemInfo tempbagItemInfoList = new Common.ZALSALIO_BagItemInfo();
                // Each record's prefix gives the bytes its block occupies, read before the record
                // so the block can be skipped as a whole.
                int unzipBufSizetempbagItemInfoList = _buf.getInt();
                int readedPostempbagItemInfoList = _buf.getCurPos();
                tempbagItemInfoList.ReadUnzipBuf(_buf);
                // Resuming at start plus prefix keeps every following block aligned regardless of
                // how many bytes the record itself read.
                _buf.setPosition(readedPostempbagItemInfoList + unzipBufSizetempbagItemInfoList);
                bagItemInfoList.Add(tempbagItemInfoList);
            }
        }

        //put information into buffer
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The count is cast to short, so the list must stay within 32767 entries for the count
            // to match the blocks that follow.
            _buf.putShort((short)bagItemInfoList.Count);
            for (int i = 0; i < bagItemInfoList.Count; i++)
            {
                // The prefix is taken from the same record written next, so it matches the bytes
                // the reader will skip.
                _buf.putInt(bagItemInfoList[i].GetBufSize());
            bagItemInfoList[i].PutUnzipBuf(_buf);
            }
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
