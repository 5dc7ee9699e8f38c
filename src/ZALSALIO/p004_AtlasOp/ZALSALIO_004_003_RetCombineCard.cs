/*
 * Reply for order 4/3 holding an int errCode and a long cardId, always a fixed 12-byte payload.
 * PutUnzipBuf and ReadUnzipBuf handle the two fields in the same order. makeFullPackage adds the
 * two order bytes, giving 14 bytes in all.
 */
using ALBasicProtocolPack;
namespace ZALSALIO.p004_AtlasOp
{
    public class ZALSALIO_004_003_RetCombineCard : _IALProtocolStructure
    {
        private int errCode;
        private long cardId;
        public ZALSALIO_004_003_RetCombineCard()
        {
            errCode = 0;
            cardId = 0L;
        }

        public byte getMainOrder()
        {
            return (byte)4;
        }

        public byte getSubOrder()
        {
            return (byte)3;
        }

        public int getErrCode()
        {
            return errCode;
        }

        public void setErrCode(int _errCode)
        {
            errCode = _errCode;
        }

        public long getCardId()
        {
            return cardId;
        }

        public void setCardId(long _cardId)
        {
            cardId = _cardId;
        }

        public int GetBufSize()
        {
            // 4 bytes for errCode plus 8 for cardId.
            var _ret_ = 12;
            return _ret_;
        }

        public int GetFullPackBufSize()
        {
            // 12 plus 2 order bytes.
            var _ret_ = 14;
            return _ret_;
        }

        /// <summary>
        /// errCode is read before cardId, matching the write order.
        /// </summary>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            errCode = _buf.getInt();
            cardId = _buf.getLong();
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(this.errCode);
            _buf.putLong(this.cardId);
        }

        public byte[] makeFullPackage()
        {
            // 12 + 2 = 14 bytes: 4, 3, then errCode and cardId.
            var _fullBufSize_ = GetBufSize() + 2;
            var _fullBuf_ = ALProtocolBuf.allocate(_fullBufSize_);
            _fullBuf_.put(4);
            _fullBuf_.put(3);
            PutUnzipBuf(_fullBuf_);
            return _fullBuf_.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer is skipped without writing anything.
            if (null == _recBuf){return;}
            _recBuf.put(4);
            _recBuf.put(3);
            PutUnzipBuf(_recBuf);
            return;
        }

        public byte[] makePackage()
        {
            var _tempBufSize_ = GetBufSize();
            var _tempBuf_ = ALProtocolBuf.allocate(_tempBufSize_);
            PutUnzipBuf(_tempBuf_);
            return _tempBuf_.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            var _tempBuf_ = new ALProtocolBuf(_buf);
            ReadUnzipBuf(_tempBuf_);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
