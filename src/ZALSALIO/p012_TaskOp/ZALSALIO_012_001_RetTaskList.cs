/*
 * Encodes and decodes a message body made of a 64-bit value, then a 16-bit count, then that many
 * task entries, each preceded by its own 4-byte length. PutUnzipBuf and ReadUnzipBuf fix this
 * field order, so the two must change together. makePackage and makeFullPackage size a buffer with
 * GetBufSize and fill it through PutUnzipBuf. The full form first writes the header bytes 12 and
 * 1, the same values getMainOrder and getSubOrder return. readPackage parses the body from where
 * its buffer starts and expects no header bytes.
 */
using System;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p012_TaskOp
{
    /**
	 * 返回任务列表
	 */
    public class ZALSALIO_012_001_RetTaskList : ALBasicProtocolPack._IALProtocolStructure
    {
        private long reaminSec; // 本周刷新剩余时长
        /// <summary>
        /// getTaskInfos hands out this same list, so callers that change it change what PutUnzipBuf
        /// writes. ReadUnzipBuf appends to it without clearing it first.
        /// </summary>
        private System.Collections.Generic.List<Common.ZALSALIO_TaskInfo> taskInfos = new System.Collections.Generic.List<Common.ZALSALIO_TaskInfo>(); // 任务结构

        public ZALSALIO_012_001_RetTaskList()
        {
            reaminSec = 0;
        }

        public byte getMainOrder()
        {
            return 12;
        }

        public byte getSubOrder()
        {
            return 1;
        }

        public long getReaminSec()
        {
            return reaminSec;
        }

        public void setReaminSec(long _reaminSec)
        {
            this.reaminSec = _reaminSec;
        }

        public System.Collections.Generic.List<Common.ZALSALIO_TaskInfo> getTaskInfos()
        {
            return taskInfos;
        }

        public void addTaskInfos(Common.ZALSALIO_TaskInfo _taskInfos)
        {
            this.taskInfos.Add(_taskInfos);
        }

        public int GetBufSize()
        {
            int size = 0;
            size += 8; // reaminSec - 本周刷新剩余时长
            // Counts a 2-byte entry count plus 36 bytes per task; with 3 tasks the body is 8 + 2 +
            // 108 = 118 bytes.
            size += 2 + taskInfos.Count * 36; // taskInfos

            return size;
        }

        public int GetFullPackBufSize()
        {
            int size = 0;
            // The 2 header bytes are folded into the first field (8 + 2 = 10), so an empty list
            // gives 12 bytes in total.
            size += 10; // reaminSec - 本周刷新剩余时长
            size += 2 + taskInfos.Count * 36; // taskInfos

            return size;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            reaminSec = _buf.getLong(); // 本周刷新剩余时长
            // A zero or negative count runs no iterations and leaves the list as it was.
            short taskInfosCount = _buf.getShort(); // 任务结构[]的大小
            for (int i = 0; i < taskInfosCount; i++)
            {
                Common.ZALSALIO_TaskInfo varItem = new Common.ZALSALIO_TaskInfo();
                int varItemSize = _buf.getInt();
                // Remembers where the entry starts so the jump below can be measured from it.
                int varItemCurPos = _buf.getCurPos();
                varItem.ReadUnzipBuf(_buf);
                // Moving to start plus the declared length keeps the next entry aligned even when
                // the entry's own reader consumes fewer or more bytes than its prefix says.
                _buf.setPosition(varItemCurPos + varItemSize);
                this.taskInfos.Add(varItem);
            }
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(reaminSec); // 本周刷新剩余时长
            // The count is cast to a 16-bit value, so ReadUnzipBuf gets the true length back only
            // while it fits in a short.
            _buf.putShort((short)taskInfos.Count); // 任务结构[]的大小
            for (int i = 0; i < taskInfos.Count; i++)
            {
                // This length prefix is what ReadUnzipBuf uses to skip to the next entry, so it
                // has to equal the bytes the entry's PutUnzipBuf writes next.
                _buf.putInt(taskInfos[i].GetBufSize());
                taskInfos[i].PutUnzipBuf(_buf);
            }
        }

        public byte[] makeFullPackage()
        {
            // 申请空间
            int bufSize = GetBufSize() + 2;
            // Body size plus the two header bytes, the same total GetFullPackBufSize reports.
            ALBasicProtocolPack.ALProtocolBuf varBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);

            // 打入包头
            varBuf.put(12);
            varBuf.put(1);

            // 打入参数
            PutUnzipBuf(varBuf);

            return varBuf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target writes nothing and raises no error.
            if (_recBuf == null)
                return;

            _recBuf.put(12);
            _recBuf.put(1);

            // 打入参数
            PutUnzipBuf(_recBuf);
        }

        public byte[] makePackage()
        {
            // 申请空间
            int bufSize = GetBufSize();
            // Body only, with no header bytes; this is the layout the readPackage overloads parse.
            ALBasicProtocolPack.ALProtocolBuf varBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);

            // 打入参数
            PutUnzipBuf(varBuf);

            return varBuf.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            ALBasicProtocolPack.ALProtocolBuf varBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);

            ReadUnzipBuf(varBuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    };
}
