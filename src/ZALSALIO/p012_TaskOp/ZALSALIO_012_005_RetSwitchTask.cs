/*
 * Encodes and decodes a body holding one 32-bit status code, which is 0 after construction.
 * makePackage writes just those 4 bytes. makeFullPackage puts the header bytes 12 and 5 in front,
 * either in a fresh 6-byte buffer or in a buffer the caller passes in. readPackage reads the
 * 4-byte code from where its buffer starts and expects no header.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p012_TaskOp
{
    /**
	 * 返回替换任务
	 */
    public class ZALSALIO_012_005_RetSwitchTask : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Left at 0 by the constructor, so the success value is sent unless setErrCode changes it.
        /// </summary>
        private int errCode; // 错误码：0，成功替换，-1，任务ID不存在，-2任务数量不一致，-3：替换的任务不存在，-4. 重复的列表，有重复的ID -5，没有激活价值30或乱入的任务

        public ZALSALIO_012_005_RetSwitchTask()
        {
            errCode = 0;
        }

        public byte getMainOrder()
        {
            return 12;
        }

        public byte getSubOrder()
        {
            return 5;
        }

        public int getErrCode()
        {
            return errCode;
        }

        public void setErrCode(int _errCode)
        {
            this.errCode = _errCode;
        }

        public int GetBufSize()
        {
            int size = 0;
            size += 4; // errCode - 错误码：0，成功替换，-1，任务ID不存在，-2任务数量不一致，-3：替换的任务不存在，-4. 重复的列表，有重复的ID -5，没有激活价值30或乱入的任务

            return size;
        }

        public int GetFullPackBufSize()
        {
            int size = 0;
            // The single 4-byte field plus the 2 header bytes gives 6.
            size += 6; // errCode - 错误码：0，成功替换，-1，任务ID不存在，-2任务数量不一致，-3：替换的任务不存在，-4. 重复的列表，有重复的ID -5，没有激活价值30或乱入的任务

            return size;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The body is exactly one int, so reading consumes 4 bytes.
            errCode = _buf.getInt(); // 错误码：0，成功替换，-1，任务ID不存在，-2任务数量不一致，-3：替换的任务不存在，-4. 重复的列表，有重复的ID -5，没有激活价值30或乱入的任务
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(errCode); // 错误码：0，成功替换，-1，任务ID不存在，-2任务数量不一致，-3：替换的任务不存在，-4. 重复的列表，有重复的ID -5，没有激活价值30或乱入的任务
        }

        public byte[] makeFullPackage()
        {
            // 申请空间
            int bufSize = GetBufSize() + 2;
            // 4 + 2 = 6 bytes: header 12 and 5, then the code.
            ALBasicProtocolPack.ALProtocolBuf varBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);

            // 打入包头
            varBuf.put(12);
            varBuf.put(5);

            // 打入参数
            PutUnzipBuf(varBuf);

            return varBuf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target returns early with nothing written.
            if (_recBuf == null)
                return;

            _recBuf.put(12);
            _recBuf.put(5);

            // 打入参数
            PutUnzipBuf(_recBuf);
        }

        public byte[] makePackage()
        {
            // 申请空间
            int bufSize = GetBufSize();
            // A 4-byte buffer holding only the code.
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
