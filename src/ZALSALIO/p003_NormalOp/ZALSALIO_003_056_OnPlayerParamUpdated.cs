/*
 * Reports one indexed parameter change as message 3/56: an int index and a long value. Both are
 * written and read in that order. This gives a fixed 12-byte body, or a 14-byte full package once
 * order bytes 3 and 56 are added.
 */
namespace ZALSALIO.p003_NormalOp
{
    using ALBasicProtocolPack;

    public class ZALSALIO_003_056_OnPlayerParamUpdated : _IALProtocolStructure
    {
        private int index;
        private long paramValue;

        public ZALSALIO_003_056_OnPlayerParamUpdated()
        {
            index = 0;
            paramValue = 0;
        }

        public byte getMainOrder()
        {
            return 3;
        }

        public byte getSubOrder()
        {
            return 56;
        }

        public int getIndex()
        {
            return index;
        }

        public void setIndex(int _index)
        {
            index = _index;
        }

        public long getParamValue()
        {
            return paramValue;
        }

        public void setParamValue(long _paramValue)
        {
            paramValue = _paramValue;
        }

        public int GetBufSize()
        {
            // 4 for the index plus 8 for the long value.
            int result = 12;
            return result;
        }

        public int GetFullPackBufSize()
        {
            int result = 14;
            return result;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The index comes first, so the value is read starting at the fifth body byte.
            index = _buf.getInt();
            paramValue = _buf.getLong();
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(index);
            _buf.putLong(paramValue);
        }

        public byte[] makeFullPackage()
        {
            // 12 + 2 = 14 bytes, matching GetFullPackBufSize.
            int m_bufSize = GetBufSize() + 2;
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            _recBuf.put((byte)3);
            _recBuf.put((byte)56);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer is ignored with no error.
            if (_recBuf == null) return;
            _recBuf.put((byte)3);
            _recBuf.put((byte)56);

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
        /// Decodes from the start of the array, which must hold the body without order bytes.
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
