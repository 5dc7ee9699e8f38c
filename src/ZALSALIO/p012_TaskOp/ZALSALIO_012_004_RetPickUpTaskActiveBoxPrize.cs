/*
 * Serializes and parses a 12-byte body: a 4-byte status code, then an 8-byte box id, both 0 after
 * construction. PutUnzipBuf and ReadUnzipBuf share this order. makePackage emits the bare body.
 * makeFullPackage writes the header bytes 12 and 4 before it, the values getMainOrder and
 * getSubOrder return, either into a new buffer or into one the caller supplies. readPackage
 * expects the body alone.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p012_TaskOp
{
    /**
	 * 返回领取任务活跃宝箱
	 */
    public class ZALSALIO_012_004_RetPickUpTaskActiveBoxPrize : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// The constructor sets this to 0, the success value, so it reports success unless
        /// setErrCode is called.
        /// </summary>
        private int errCode; // 错误码：0，成功领取，-1，参数错误
        private long boxId; // 领取的宝箱的ID

        public ZALSALIO_012_004_RetPickUpTaskActiveBoxPrize()
        {
            errCode = 0;
            boxId = 0;
        }

        public byte getMainOrder()
        {
            return 12;
        }

        public byte getSubOrder()
        {
            return 4;
        }

        public int getErrCode()
        {
            return errCode;
        }

        public void setErrCode(int _errCode)
        {
            this.errCode = _errCode;
        }

        public long getBoxId()
        {
            return boxId;
        }

        public void setBoxId(long _boxId)
        {
            this.boxId = _boxId;
        }

        public int GetBufSize()
        {
            int size = 0;
            size += 4; // errCode - 错误码：0，成功领取，-1，参数错误
            size += 8; // boxId - 领取的宝箱的ID

            return size;
        }

        public int GetFullPackBufSize()
        {
            int size = 0;
            // Counting the 2 header bytes in the first field gives 6 + 8 = 14, matching
            // makeFullPackage's allocation.
            size += 6; // errCode - 错误码：0，成功领取，-1，参数错误
            size += 8; // boxId - 领取的宝箱的ID

            return size;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // Code first, then id, exactly as PutUnzipBuf writes them.
            errCode = _buf.getInt(); // 错误码：0，成功领取，-1，参数错误
            boxId = _buf.getLong(); // 领取的宝箱的ID
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(errCode); // 错误码：0，成功领取，-1，参数错误
            _buf.putLong(boxId); // 领取的宝箱的ID
        }

        public byte[] makeFullPackage()
        {
            // 申请空间
            int bufSize = GetBufSize() + 2;
            // 12 + 2 = 14 bytes: header 12 and 4, then the 4-byte code and the 8-byte id.
            ALBasicProtocolPack.ALProtocolBuf varBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);

            // 打入包头
            varBuf.put(12);
            varBuf.put(4);

            // 打入参数
            PutUnzipBuf(varBuf);

            return varBuf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // With a null target, nothing is written and no error is raised.
            if (_recBuf == null)
                return;

            _recBuf.put(12);
            _recBuf.put(4);

            // 打入参数
            PutUnzipBuf(_recBuf);
        }

        public byte[] makePackage()
        {
            // 申请空间
            int bufSize = GetBufSize();
            // Only the 12-byte body is produced, with no header.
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
