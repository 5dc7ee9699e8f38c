/*
 * Carries one growth task record as the body of the message tagged main order 20, sub order 50.
 * PutUnzipBuf writes the record as a length-prefixed block: first the record's own GetBufSize as
 * an int, then the record. ReadUnzipBuf uses that prefix to move past the block whatever the
 * record itself read. makePackage emits the block; makeFullPackage puts the two order bytes in
 * front.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p020_GrowthOp
{
    //oberver sub task updated
    public class ZALSALIO_020_050_OnSubTaskUpdated : _IALProtocolStructure
    {
        public byte getMainOrder()
        {
            return 20;
        }

        public byte getSubOrder()
        {
            return 50;
        }


        //updated sub task
        private Common.ZALSALIO_GrowthTaskInfo subTask;

        public ZALSALIO_020_050_OnSubTaskUpdated()
        {
            subTask = new Common.ZALSALIO_GrowthTaskInfo();
        }

        //get
        public Common.ZALSALIO_GrowthTaskInfo getSubTask()
        {
            return subTask;
        }

        //set
        public void setSubTask(Common.ZALSALIO_GrowthTaskInfo _subTask)
        {
             // Holds the given record by reference; a null here makes the read and write methods
             // throw when they call into it.
             subTask= _subTask;
        }

        public int GetBufSize()
        {
            // 21 is the 4-byte prefix plus a 17-byte record, so it must equal 4 plus the record's
            // GetBufSize for the allocated buffers to fit.
            int len=  21 ;
            return len;
        }

        public int GetFullPackBufSize()
        {
            int len=  23 ;
            return len;
        }

        //无压缩
        //Unzipped buff
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            int unzipBufSize = _buf.getInt();
            int readedPos = _buf.getCurPos();
            subTask.ReadUnzipBuf(_buf);
            // Jumping to start plus prefix keeps alignment: a prefix of 17 read with the position
            // at 4 resumes at 21 however much the record read.
            _buf.setPosition(readedPos + unzipBufSize);
        }

        //put information into buffer
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The prefix is taken from the same record written next, so the reader's skip covers
            // exactly its bytes.
            _buf.putInt(subTask.GetBufSize());
            subTask.PutUnzipBuf(_buf);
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
