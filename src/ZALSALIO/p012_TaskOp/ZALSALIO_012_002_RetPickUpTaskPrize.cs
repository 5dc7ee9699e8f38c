/*
 * Serializes and parses a fixed 12-byte message body: a 32-bit status code, then a 64-bit task
 * instance id, both 0 after construction. PutUnzipBuf and ReadUnzipBuf define that order and must
 * stay in step. The make methods size their buffer from GetBufSize. The full forms put the header
 * bytes 12 and 2 in front, the same values getMainOrder and getSubOrder return. readPackage reads
 * only the body.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p012_TaskOp
{
    /**
	 * 返回领取任务奖励请求
	 */
    public class ZALSALIO_012_002_RetPickUpTaskPrize : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// The constructor sets this to 0, so a reply built without setErrCode carries the success
        /// value.
        /// </summary>
        private int errCode; // 错误码：0，成功领取，-1，参数错误，-2，任务不存在， -3， 奖励已领取， -4，奖励不可领取
        private long taskInstanceId; // 领取的任务实例号

        public ZALSALIO_012_002_RetPickUpTaskPrize()
        {
            errCode = 0;
            taskInstanceId = 0;
        }

        public byte getMainOrder()
        {
            return 12;
        }

        public byte getSubOrder()
        {
            return 2;
        }

        public int getErrCode()
        {
            return errCode;
        }

        public void setErrCode(int _errCode)
        {
            this.errCode = _errCode;
        }

        public long getTaskInstanceId()
        {
            return taskInstanceId;
        }

        public void setTaskInstanceId(long _taskInstanceId)
        {
            this.taskInstanceId = _taskInstanceId;
        }

        public int GetBufSize()
        {
            int size = 0;
            size += 4; // errCode - 错误码：0，成功领取，-1，参数错误，-2，任务不存在， -3， 奖励已领取， -4，奖励不可领取
            size += 8; // taskInstanceId - 领取的任务实例号

            return size;
        }

        public int GetFullPackBufSize()
        {
            int size = 0;
            // The 2 header bytes are added to the first field, giving 6 + 8 = 14, the same as
            // GetBufSize() + 2 in makeFullPackage.
            size += 6; // errCode - 错误码：0，成功领取，-1，参数错误，-2，任务不存在， -3， 奖励已领取， -4，奖励不可领取
            size += 8; // taskInstanceId - 领取的任务实例号

            return size;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // Reads in the order PutUnzipBuf writes: 4 bytes of code, then 8 bytes of id.
            // Reordering only one side would misread both fields.
            errCode = _buf.getInt(); // 错误码：0，成功领取，-1，参数错误，-2，任务不存在， -3， 奖励已领取， -4，奖励不可领取
            taskInstanceId = _buf.getLong(); // 领取的任务实例号
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(errCode); // 错误码：0，成功领取，-1，参数错误，-2，任务不存在， -3， 奖励已领取， -4，奖励不可领取
            _buf.putLong(taskInstanceId); // 领取的任务实例号
        }

        public byte[] makeFullPackage()
        {
            // 申请空间
            int bufSize = GetBufSize() + 2;
            // 12 + 2 = 14 bytes: header bytes 12 and 2, then the 12-byte body.
            ALBasicProtocolPack.ALProtocolBuf varBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);

            // 打入包头
            varBuf.put(12);
            varBuf.put(2);

            // 打入参数
            PutUnzipBuf(varBuf);

            return varBuf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target is skipped without writing anything.
            if (_recBuf == null)
                return;

            _recBuf.put(12);
            _recBuf.put(2);

            // 打入参数
            PutUnzipBuf(_recBuf);
        }

        public byte[] makePackage()
        {
            // 申请空间
            int bufSize = GetBufSize();
            // 12 bytes of body with no header. This is the layout readPackage expects.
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
