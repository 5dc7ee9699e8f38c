/*
 * Wraps a single currency object as message 3/50 and hands its encoding entirely to that nested
 * object. Reading and writing just call the currency's own ReadUnzipBuf and PutUnzipBuf. The size
 * methods return fixed counts rather than asking the currency.
 */
namespace ZALSALIO.p003_NormalOp
{
    using ALBasicProtocolPack;
    using Common;

    public class ZALSALIO_003_050_OnCurrencyUpdate : _IALProtocolStructure
    {
        /// <summary>
        /// Non-null after construction, though setCurrency can replace it. ReadUnzipBuf fills the
        /// existing object in place.
        /// </summary>
        private ZALSALIO_Currency currency;

        public ZALSALIO_003_050_OnCurrencyUpdate()
        {
            currency = new ZALSALIO_Currency();
        }

        public byte getMainOrder()
        {
            return 3;
        }

        public byte getSubOrder()
        {
            return 50;
        }

        public ZALSALIO_Currency getCurrency()
        {
            return currency;
        }

        public void setCurrency(ZALSALIO_Currency _currency)
        {
            currency = _currency;
        }

        public int GetBufSize()
        {
            // Fixed 12-byte body. Unlike the list messages, this does not ask the nested object
            // for its size, so a change to the currency encoding means updating this number too.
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
            currency.ReadUnzipBuf(_buf);
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            currency.PutUnzipBuf(_buf);
        }

        public byte[] makeFullPackage()
        {
            // 12 + 2 = 14 bytes, the same figure GetFullPackBufSize returns.
            int m_bufSize = GetBufSize() + 2;
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            _recBuf.put((byte)3);
            _recBuf.put((byte)50);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null) return;
            _recBuf.put((byte)3);
            _recBuf.put((byte)50);

            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int m_bufSize = GetBufSize();
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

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
