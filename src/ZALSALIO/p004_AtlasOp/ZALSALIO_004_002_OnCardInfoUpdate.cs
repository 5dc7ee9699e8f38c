/*
 * Push message (order 4/2) carrying one updated Common.ZALSALIO_PlayerCardInfo followed by an int
 * time2RestSec. The card is written first through its own PutUnzipBuf and read back the same way
 * into the existing card object. The size is a fixed constant rather than computed from the card.
 */
using ALBasicProtocolPack;
namespace ZALSALIO.p004_AtlasOp
{
    public class ZALSALIO_004_002_OnCardInfoUpdate : _IALProtocolStructure
    {
        /// <summary>
        /// Non-null after construction. ReadUnzipBuf fills this object in place, and setCard
        /// replaces it.
        /// </summary>
        private Common.ZALSALIO_PlayerCardInfo card;
        private int time2RestSec;
        public ZALSALIO_004_002_OnCardInfoUpdate()
        {
            card = new Common.ZALSALIO_PlayerCardInfo();
            time2RestSec = 0;
        }

        public byte getMainOrder()
        {
            return (byte)4;
        }

        public byte getSubOrder()
        {
            return (byte)2;
        }

        public Common.ZALSALIO_PlayerCardInfo getCard()
        {
            return card;
        }

        public void setCard(Common.ZALSALIO_PlayerCardInfo _card)
        {
            card = _card;
        }

        public int getTime2RestSec()
        {
            return time2RestSec;
        }

        public void setTime2RestSec(int _time2RestSec)
        {
            time2RestSec = _time2RestSec;
        }

        public int GetBufSize()
        {
            // Fixed at 33. Taking away the 4 bytes of time2RestSec leaves 29 for the card, the
            // same per-card size RetCardList uses.
            var _ret_ = 33;
            return _ret_;
        }

        public int GetFullPackBufSize()
        {
            // 33 plus the 2 order bytes.
            var _ret_ = 35;
            return _ret_;
        }

        /// <summary>
        /// The card comes first and time2RestSec second, the same order PutUnzipBuf writes.
        /// </summary>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            card.ReadUnzipBuf(_buf);
            time2RestSec = _buf.getInt();
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            card.PutUnzipBuf(_buf);
            _buf.putInt(this.time2RestSec);
        }

        public byte[] makeFullPackage()
        {
            var _fullBufSize_ = GetBufSize() + 2;
            var _fullBuf_ = ALProtocolBuf.allocate(_fullBufSize_);
            // Order bytes 4 and 2 precede the card and the int.
            _fullBuf_.put(4);
            _fullBuf_.put(2);
            PutUnzipBuf(_fullBuf_);
            return _fullBuf_.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (null == _recBuf){return;}
            _recBuf.put(4);
            _recBuf.put(2);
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
