/*
 * Carries a growth entry as the body of the message tagged main order 20, sub order 1. The body
 * holds a long reference id, a one-byte reward flag, and a list of growth task records. The list
 * is written as a short count followed by length-prefixed blocks. PutUnzipBuf and ReadUnzipBuf
 * handle the fields in that order, and GetBufSize sizes the layout for the allocating package
 * methods. Task records are only appended, by addSubTasks or by reading.
 */
using System.Collections.Generic;
using System;

using ALBasicProtocolPack;

namespace ZALSALIO.p020_GrowthOp
{
    //reply to growth info
    public class ZALSALIO_020_001_RetGrowthInfo : _IALProtocolStructure
    {
        public byte getMainOrder()
        {
            return 20;
        }

        public byte getSubOrder()
        {
            return 1;
        }


        //growth reference id
        private long growThRefId;
        //reward taken
        private bool hasTookReward;
        //sub tasks in the growth
        private List<Common.ZALSALIO_GrowthTaskInfo> subTasks;

        public ZALSALIO_020_001_RetGrowthInfo()
        {
            growThRefId = 0;
            hasTookReward = false;
            subTasks = new List<Common.ZALSALIO_GrowthTaskInfo>();
        }

        //get
        public long getGrowThRefId()
        {
            return growThRefId;
        }

        //set
        public void setGrowThRefId(long _growThRefId)
        {
             growThRefId= _growThRefId;
        }

        //get
        public bool getHasTookReward()
        {
            return hasTookReward;
        }

        //set
        public void setHasTookReward(bool _hasTookReward)
        {
             hasTookReward= _hasTookReward;
        }

        //get
        public List<Common.ZALSALIO_GrowthTaskInfo> getSubTasks()
        {
            // Hands out the live list, so edits through it change what the next write sends.
            return subTasks;
        }

        //set
        public void addSubTasks(Common.ZALSALIO_GrowthTaskInfo _subTasks)
        {
             subTasks.Add(_subTasks);
        }

        public int GetBufSize()
        {
            int len=  9 ;
            // 9 covers the long id and the flag byte; then 2 for the short count and 21 per task
            // (4-byte prefix plus 17-byte record): 2 tasks give 9 + 2 + 42 = 53, or 55 as a full
            // package.
            len+= 2+ subTasks.Count*21;
            return len;
        }

        public int GetFullPackBufSize()
        {
            int len=  11 ;
            len+= 2+ subTasks.Count*21;
            return len;
        }

        //无压缩
        //Unzipped buff
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            growThRefId = _buf.getLong();
            // Any nonzero byte reads as true; only 0 reads as false.
            hasTookReward = _buf.get() == 0? false: true;
            // Tasks read here are added after any already in the list; a zero or negative count
            // adds none.
            short subTasksCount = _buf.getShort();
            for (int i = 0; i < subTasksCount; i++)
            {
                Common.ZALSALIO_GrowthTaskInfo tempsubTasks = new Common.ZALSALIO_GrowthTaskInfo();
                int unzipBufSizetempsubTasks = _buf.getInt();
                int readedPostempsubTasks = _buf.getCurPos();
                tempsubTasks.ReadUnzipBuf(_buf);
                // Resuming at start plus prefix keeps the next task block aligned whatever the
                // record itself consumed.
                _buf.setPosition(readedPostempsubTasks + unzipBufSizetempsubTasks);
                subTasks.Add(tempsubTasks);
            }
        }

        //put information into buffer
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(growThRefId);
            // The flag is always written as exactly 1 or 0, one byte.
            _buf.put(hasTookReward? (byte)(1): (byte)(0));
            // The count is cast to short, so the list must stay within 32767 tasks for the count
            // to match the blocks that follow.
            _buf.putShort((short)subTasks.Count);
            for (int i = 0; i < subTasks.Count; i++)
            {
                // Each prefix comes from the same task written next, matching the bytes the reader
                // will skip.
                _buf.putInt(subTasks[i].GetBufSize());
            subTasks[i].PutUnzipBuf(_buf);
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
