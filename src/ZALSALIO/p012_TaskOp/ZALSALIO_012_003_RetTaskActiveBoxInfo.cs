/*
 * Packs and unpacks a 12-byte body: an 8-byte remaining-time value, then a 4-byte count, both 0
 * after construction. The make methods allocate from GetBufSize and fill the buffer through
 * PutUnzipBuf. The full forms first write the header bytes 12 and 3, the same values getMainOrder
 * and getSubOrder return. ReadUnzipBuf mirrors PutUnzipBuf field for field, and readPackage
 * expects the body with no header.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p012_TaskOp
{
    /**
	 * 返回任务活跃箱子信息
	 */
    public class ZALSALIO_012_003_RetTaskActiveBoxInfo : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Goes on the wire first, as 8 bytes.
        /// </summary>
        private long reaminWeekSec; // 本周时间剩余时间
        /// <summary>
        /// Follows the time value as a 4-byte integer.
        /// </summary>
        private int fetchedNum; // 已领取的箱子个数

        public ZALSALIO_012_003_RetTaskActiveBoxInfo()
        {
            reaminWeekSec = 0;
            fetchedNum = 0;
        }

        public byte getMainOrder()
        {
            return 12;
        }

        public byte getSubOrder()
        {
            return 3;
        }

        public long getReaminWeekSec()
        {
            return reaminWeekSec;
        }

        public void setReaminWeekSec(long _reaminWeekSec)
        {
            this.reaminWeekSec = _reaminWeekSec;
        }

        public int getFetchedNum()
        {
            return fetchedNum;
        }

        public void setFetchedNum(int _fetchedNum)
        {
            this.fetchedNum = _fetchedNum;
        }

        public int GetBufSize()
        {
            int size = 0;
            size += 8; // reaminWeekSec - 本周时间剩余时间
            size += 4; // fetchedNum - 已领取的箱子个数

            return size;
        }

        public int GetFullPackBufSize()
        {
            int size = 0;
            // The 2 header bytes are counted in the first field: 10 + 4 = 14, the 12-byte body
            // plus the header.
            size += 10; // reaminWeekSec - 本周时间剩余时间
            size += 4; // fetchedNum - 已领取的箱子个数

            return size;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The read order must match PutUnzipBuf. Swapping these two reads would take the count
            // from the time value's bytes.
            reaminWeekSec = _buf.getLong(); // 本周时间剩余时间
            fetchedNum = _buf.getInt(); // 已领取的箱子个数
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(reaminWeekSec); // 本周时间剩余时间
            _buf.putInt(fetchedNum); // 已领取的箱子个数
        }

        public byte[] makeFullPackage()
        {
            // 申请空间
            int bufSize = GetBufSize() + 2;
            // 12 + 2 = 14 bytes, with the header bytes 12 and 3 written ahead of the body.
            ALBasicProtocolPack.ALProtocolBuf varBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);

            // 打入包头
            varBuf.put(12);
            varBuf.put(3);

            // 打入参数
            PutUnzipBuf(varBuf);

            return varBuf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target is ignored and nothing is written.
            if (_recBuf == null)
                return;

            _recBuf.put(12);
            _recBuf.put(3);

            // 打入参数
            PutUnzipBuf(_recBuf);
        }

        public byte[] makePackage()
        {
            // 申请空间
            int bufSize = GetBufSize();
            // Body only, 12 bytes, the form that readPackage reads back.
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
