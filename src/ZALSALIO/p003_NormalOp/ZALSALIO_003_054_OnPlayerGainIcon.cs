/*
 * Announces one icon id as message 3/54, carried as a single 64-bit long. The body is 8 bytes and
 * the full package 10. makeFullPackage places the order bytes 3 and 54 ahead of the id, and
 * makePackage leaves them out.
 */
namespace ZALSALIO.p003_NormalOp
{
    using ALBasicProtocolPack;

    public class ZALSALIO_003_054_OnPlayerGainIcon : _IALProtocolStructure
    {
        /// <summary>
        /// Zero until set or read from a buffer.
        /// </summary>
        private long iconId;

        public ZALSALIO_003_054_OnPlayerGainIcon()
        {
            iconId = 0;
        }

        public byte getMainOrder()
        {
            return 3;
        }

        public byte getSubOrder()
        {
            return 54;
        }

        public long getIconId()
        {
            return iconId;
        }

        public void setIconId(long _iconId)
        {
            iconId = _iconId;
        }

        public int GetBufSize()
        {
            int result = 8;
            return result;
        }

        public int GetFullPackBufSize()
        {
            int result = 10;
            return result;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The whole body is this one long, so any leftover bytes in the buffer are not read.
            iconId = _buf.getLong();
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(iconId);
        }

        public byte[] makeFullPackage()
        {
            // 8 + 2 = 10 bytes: the two order bytes, then the id.
            int m_bufSize = GetBufSize() + 2;
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            _recBuf.put((byte)3);
            _recBuf.put((byte)54);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null) return;
            _recBuf.put((byte)3);
            _recBuf.put((byte)54);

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
        /// Expects only the eight-byte body; passing a full package would read the order bytes as
        /// part of the id.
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
