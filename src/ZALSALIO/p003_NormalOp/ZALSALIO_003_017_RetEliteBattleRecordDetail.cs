/*
 * Carries the reply for one elite battle record: an error code, a record id, a dungeon id and a
 * string payload, encoded in that fixed order. PutUnzipBuf and ReadUnzipBuf mirror each other
 * field by field. GetBufSize gives the exact byte count used to allocate buffers in makePackage
 * and makeFullPackage. makeFullPackage writes order bytes 3 and 17 first.
 */
namespace ZALSALIO.p003_NormalOp
{
    using ALBasicProtocolPack;

    public class ZALSALIO_003_017_RetEliteBattleRecordDetail : _IALProtocolStructure
    {
        private int errCode;
        private long recordId;
        private long dungeondId;
        private string sRecord;

        public ZALSALIO_003_017_RetEliteBattleRecordDetail()
        {
            errCode = 0;
            recordId = 0;
            dungeondId = 0;
            // Starts as an empty string rather than null, so a fresh instance has a string to size
            // and write.
            sRecord = string.Empty;
        }

        public byte getMainOrder()
        {
            return 3;
        }

        public byte getSubOrder()
        {
            return 17;
        }

        public int getErrCode()
        {
            return errCode;
        }

        public void setErrCode(int _errCode)
        {
            errCode = _errCode;
        }

        public long getRecordId()
        {
            return recordId;
        }

        public void setRecordId(long _recordId)
        {
            recordId = _recordId;
        }

        public long getDungeondId()
        {
            return dungeondId;
        }

        public void setDungeondId(long _dungeondId)
        {
            dungeondId = _dungeondId;
        }

        public string getSRecord()
        {
            return sRecord;
        }

        public void setSRecord(string _sRecord)
        {
            sRecord = _sRecord;
        }

        public int GetBufSize()
        {
            // 20 covers the int error code and the two longs (4 + 8 + 8). The string's encoded
            // size comes from ALProtocolCommon, so the total changes whenever setSRecord changes
            // the text.
            int result = 20;
            result += ALProtocolCommon.GetStringBufSize(sRecord);
            return result;
        }

        public int GetFullPackBufSize()
        {
            // Two more than GetBufSize, for the leading order bytes.
            int result = 22;
            result += ALProtocolCommon.GetStringBufSize(sRecord);
            return result;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            errCode = _buf.getInt();
            recordId = _buf.getLong();
            dungeondId = _buf.getLong();
            // Read last to mirror PutUnzipBuf; any reordering must be made in both methods at
            // once.
            sRecord = _buf.getString();
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(errCode);
            _buf.putLong(recordId);
            _buf.putLong(dungeondId);
            _buf.putString(sRecord);
        }

        public byte[] makeFullPackage()
        {
            // The buffer is sized from the current sRecord, so set the string before building the
            // package.
            int m_bufSize = GetBufSize() + 2;
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            _recBuf.put((byte)3);
            _recBuf.put((byte)17);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null) return;
            _recBuf.put((byte)3);
            _recBuf.put((byte)17);

            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int m_bufSize = GetBufSize();
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        /// <summary>
        /// Reads the body only; a buffer that starts with order bytes would shift every field.
        /// </summary>
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf _recBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(_recBuf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
