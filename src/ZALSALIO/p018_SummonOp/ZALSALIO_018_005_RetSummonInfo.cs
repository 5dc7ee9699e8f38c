/*
 * Carries one summon info record as the body of the message tagged main order 18, sub order 5.
 * PutUnzipBuf writes the record as a length-prefixed block: first the record's own GetBufSize as
 * an int, then the record. ReadUnzipBuf uses that prefix to move past the whole block whatever the
 * record itself consumed. makePackage emits the block alone; makeFullPackage puts the two order
 * bytes in front of it.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p018_SummonOp
{
    //reply summon info
    public class ZALSALIO_018_005_RetSummonInfo : _IALProtocolStructure
    {
        public byte getMainOrder()
        {
            return 18;
        }

        public byte getSubOrder()
        {
            return 5;
        }


        //summon info
        private Common.ZALSALIO_SummonInfo summonInfo;

        public ZALSALIO_018_005_RetSummonInfo()
        {
            summonInfo = new Common.ZALSALIO_SummonInfo();
        }

        //get
        public Common.ZALSALIO_SummonInfo getSummonInfo()
        {
            return summonInfo;
        }

        //set
        public void setSummonInfo(Common.ZALSALIO_SummonInfo _summonInfo)
        {
             // Replaces the held record by reference; a null here makes PutUnzipBuf and
             // ReadUnzipBuf throw when they call into it.
             summonInfo= _summonInfo;
        }

        public int GetBufSize()
        {
            // 24 is the 4-byte length prefix plus 20 for the record, so it must equal 4 plus the
            // record's GetBufSize or the allocated buffers will not fit what PutUnzipBuf writes.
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
            // The prefix states how many bytes the record block occupies, independent of how many
            // the record reads.
            int unzipBufSize = _buf.getInt();
            int readedPos = _buf.getCurPos();
            summonInfo.ReadUnzipBuf(_buf);
            // Jumping to start plus declared length keeps the stream aligned: a prefix of 20 read
            // with the position at 4 always resumes at 24, even if the record read fewer bytes.
            _buf.setPosition(readedPos + unzipBufSize);
        }

        //put information into buffer
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The prefix must come from the same record that is written next, so the reader's skip
            // matches the bytes actually present.
            _buf.putInt(summonInfo.GetBufSize());
            summonInfo.PutUnzipBuf(_buf);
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
