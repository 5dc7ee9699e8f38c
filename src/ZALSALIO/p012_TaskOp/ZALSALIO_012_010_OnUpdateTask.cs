/*
 * Protocol message with main order 12 and sub order 10 whose only content is a task info
 * structure. Sizing, reading and writing all delegate to that structure, and the full-package
 * forms add the two order bytes in front.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p012_TaskOp
{
    public class ZALSALIO_012_010_OnUpdateTask : _IALProtocolStructure
    {
        private Common.ZALSALIO_TaskInfo taskInfo;

        public ZALSALIO_012_010_OnUpdateTask()
        {
            // Allocated here so sizing and reading work before setTaskInfo is called.
            taskInfo = new Common.ZALSALIO_TaskInfo();
        }

        public byte getMainOrder()
        {
            return 12;
        }

        public byte getSubOrder()
        {
            return 10;
        }

        public Common.ZALSALIO_TaskInfo getTaskInfo()
        {
            return taskInfo;
        }

        public void setTaskInfo(Common.ZALSALIO_TaskInfo _taskInfo)
        {
            taskInfo = _taskInfo;
        }

        public int GetBufSize()
        {
            int bufLength = 0;
            bufLength += this.taskInfo.GetBufSize();

            return bufLength;
        }

        public int GetFullPackBufSize()
        {
            // Two bytes for the main and sub order ahead of the body.
            int bufLength = 2;
            bufLength += this.taskInfo.GetBufSize();

            return bufLength;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            this.taskInfo.ReadUnzipBuf(_buf);
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            this.taskInfo.PutUnzipBuf(_buf);
        }

        public byte[] makeFullPackage()
        {
            // Same size as GetFullPackBufSize: header plus body.
            int size = GetBufSize() + 2;
            ALProtocolBuf _buf = ALProtocolBuf.allocate(size);

            // The header bytes are written first, then the task info.
            _buf.put(12);
            _buf.put(10);

            this.PutUnzipBuf(_buf);

            return _buf.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (null == _recBuf)
            {
                return;
            }

            _recBuf.put(12);
            _recBuf.put(10);

            this.PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Body only, without the order bytes.
        /// </summary>
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf _buf = ALProtocolBuf.allocate(size);

            this.PutUnzipBuf(_buf);

            return _buf.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            // Reads task info from the start of the bytes, so data from makeFullPackage must have
            // its two header bytes skipped first.
            ALProtocolBuf _buffer = new ALProtocolBuf(_buf);

            this.ReadUnzipBuf(_buffer);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            this.ReadUnzipBuf(_buf);
        }
    }
}
