/*
 * Packs and unpacks a 20-byte body: a 32-bit status code followed by two 64-bit ids, all 0 after
 * construction. PutUnzipBuf and ReadUnzipBuf fix the order as code, from-id, to-id, and both must
 * change together. The make methods allocate from GetBufSize. The full forms write the header
 * bytes 12 and 6 first, the values getMainOrder and getSubOrder return. readPackage expects the
 * body without that header.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p012_TaskOp
{
    /**
	 * 返回确认替换任务
	 */
    public class ZALSALIO_012_006_RetConfirmSwitchTask : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// The constructor sets this to 0, which the note beside it lists as a confirmed result.
        /// </summary>
        private int errCode; // 0-确认成功，1，失败
        /// <summary>
        /// Written right after the 4-byte code, so it occupies body bytes 4 to 11.
        /// </summary>
        private long fromTaskInstaceId; // 替换的模板id
        /// <summary>
        /// Occupies body bytes 12 to 19. Swapping the two ids in only one of PutUnzipBuf or
        /// ReadUnzipBuf would exchange their values on the receiving side.
        /// </summary>
        private long toTaskInstaceId; // 被替换的模版id

        public ZALSALIO_012_006_RetConfirmSwitchTask()
        {
            errCode = 0;
            fromTaskInstaceId = 0;
            toTaskInstaceId = 0;
        }

        public byte getMainOrder()
        {
            return 12;
        }

        public byte getSubOrder()
        {
            return 6;
        }

        public int getErrCode()
        {
            return errCode;
        }

        public void setErrCode(int _errCode)
        {
            this.errCode = _errCode;
        }

        public long getFromTaskInstaceId()
        {
            return fromTaskInstaceId;
        }

        public void setFromTaskInstaceId(long _fromTaskInstaceId)
        {
            this.fromTaskInstaceId = _fromTaskInstaceId;
        }

        public long getToTaskInstaceId()
        {
            return toTaskInstaceId;
        }

        public void setToTaskInstaceId(long _toTaskInstaceId)
        {
            this.toTaskInstaceId = _toTaskInstaceId;
        }

        public int GetBufSize()
        {
            int size = 0;
            size += 4; // errCode - 0-确认成功，1，失败
            size += 8; // fromTaskInstaceId - 替换的模板id
            size += 8; // toTaskInstaceId - 被替换的模版id

            return size;
        }

        public int GetFullPackBufSize()
        {
            int size = 0;
            // With the 2 header bytes folded into the first field: 6 + 8 + 8 = 22.
            size += 6; // errCode - 0-确认成功，1，失败
            size += 8; // fromTaskInstaceId - 替换的模板id
            size += 8; // toTaskInstaceId - 被替换的模版id

            return size;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The order is code, from-id, to-id, matching PutUnzipBuf.
            errCode = _buf.getInt(); // 0-确认成功，1，失败
            fromTaskInstaceId = _buf.getLong(); // 替换的模板id
            toTaskInstaceId = _buf.getLong(); // 被替换的模版id
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(errCode); // 0-确认成功，1，失败
            _buf.putLong(fromTaskInstaceId); // 替换的模板id
            _buf.putLong(toTaskInstaceId); // 被替换的模版id
        }

        public byte[] makeFullPackage()
        {
            // 申请空间
            int bufSize = GetBufSize() + 2;
            // 20 + 2 = 22 bytes: header 12 and 6, then the three fields.
            ALBasicProtocolPack.ALProtocolBuf varBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);

            // 打入包头
            varBuf.put(12);
            varBuf.put(6);

            // 打入参数
            PutUnzipBuf(varBuf);

            return varBuf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target is skipped silently.
            if (_recBuf == null)
                return;

            _recBuf.put(12);
            _recBuf.put(6);

            // 打入参数
            PutUnzipBuf(_recBuf);
        }

        public byte[] makePackage()
        {
            // 申请空间
            int bufSize = GetBufSize();
            // 20 bytes of body with no header, the layout readPackage parses.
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
