/*
 * Encodes and decodes a body holding one 32-bit count, 0 after construction. makePackage writes
 * just those 4 bytes. makeFullPackage puts the header bytes 12 and 10 in front, the values
 * getMainOrder and getSubOrder return, either into a fresh 6-byte buffer or into a buffer the
 * caller passes in. readPackage reads the count from where its buffer starts.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p012_TaskOp
{
    /**
	 * 当前任务宝箱领取次数改变
	 */
    public class ZALSALIO_012_010_OnTaskActiveFetchNumUpdated : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// The only field in the body, 4 bytes on the wire.
        /// </summary>
        private int newNum; // 当前任务宝箱领取次数
        public ZALSALIO_012_010_OnTaskActiveFetchNumUpdated()
        {
            newNum = 0;
        }

        public byte getMainOrder()
        {
            return 12;
        }

        public byte getSubOrder()
        {
            return 10;
        }

        public int getNewNum()
        {
            return newNum;
        }

        public void setNewNum(int _newNum)
        {
            this.newNum = _newNum;
        }

        public int GetBufSize()
        {
            int size = 0;
            size += 4; // newNum - 当前任务宝箱领取次数

            return size;
        }

        public int GetFullPackBufSize()
        {
            int size = 0;
            // 4 bytes of body plus 2 header bytes gives 6.
            size += 6; // newNum - 当前任务宝箱领取次数

            return size;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // Reading consumes exactly 4 bytes, mirroring PutUnzipBuf.
            newNum = _buf.getInt(); // 当前任务宝箱领取次数
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(newNum); // 当前任务宝箱领取次数
        }

        public byte[] makeFullPackage()
        {
            // 申请空间
            int bufSize = GetBufSize() + 2;
            // 4 + 2 = 6 bytes: header 12 and 10, then the count.
            ALBasicProtocolPack.ALProtocolBuf varBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);

            // 打入包头
            varBuf.put(12);
            varBuf.put(10);

            // 打入参数
            PutUnzipBuf(varBuf);

            return varBuf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target returns early without writing.
            if (_recBuf == null)
                return;

            _recBuf.put(12);
            _recBuf.put(10);

            // 打入参数
            PutUnzipBuf(_recBuf);
        }

        public byte[] makePackage()
        {
            // 申请空间
            int bufSize = GetBufSize();
            // A 4-byte buffer holding only the count, with no header.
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
