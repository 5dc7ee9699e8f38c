/*
 * Reply carrying a list of Common.ZALSALIO_PlayerCardInfo entries, with message order 4/1. The
 * wire form is a short count followed by each card's encoding. GetBufSize treats every card as a
 * fixed 29 bytes instead of asking each card for its size. makeFullPackage puts bytes 4 and 1 in
 * front of the payload so the receiver can tell which message follows.
 */
using ALBasicProtocolPack;
namespace ZALSALIO.p004_AtlasOp
{
    public class ZALSALIO_004_001_RetCardList : _IALProtocolStructure
    {
        /// <summary>
        /// getCards returns this list itself. ReadUnzipBuf appends to it, so decoding into a used
        /// instance keeps its old cards.
        /// </summary>
        private System.Collections.Generic.List<Common.ZALSALIO_PlayerCardInfo> cards;
        public ZALSALIO_004_001_RetCardList()
        {
            cards = new System.Collections.Generic.List<Common.ZALSALIO_PlayerCardInfo>();
        }

        public byte getMainOrder()
        {
            return (byte)4;
        }

        public byte getSubOrder()
        {
            return (byte)1;
        }

        public System.Collections.Generic.List<Common.ZALSALIO_PlayerCardInfo> getCards()
        {
            return cards;
        }

        public void addCards(Common.ZALSALIO_PlayerCardInfo _cards)
        {
            cards.Add(_cards);
        }

        public int GetBufSize()
        {
            var _ret_ = 0;
            // 2 bytes of count plus 29 per card. For 3 cards that is 2 + 3 × 29 = 89.
            _ret_ += 2+ cards.Count * 29;
            return _ret_;
        }

        public int GetFullPackBufSize()
        {
            // Starts from 2 for the order bytes, so 3 cards give 2 + 2 + 87 = 91.
            var _ret_ = 2;
            _ret_ += 2+ cards.Count * 29;
            return _ret_;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The short count read first decides how many card encodings are consumed.
            var cardsSize = _buf.getShort();
            for (var _index_cards = 0; _index_cards < cardsSize; ++_index_cards)
            {
                var _struct_cards = new Common.ZALSALIO_PlayerCardInfo();
                _struct_cards.ReadUnzipBuf(_buf);
                cards.Add(_struct_cards);
            }
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putShort((short)cards.Count);
            for (var _index_cards = 0; _index_cards < cards.Count; ++_index_cards)
            {
                cards[_index_cards].PutUnzipBuf(_buf);
            }
        }

        public byte[] makeFullPackage()
        {
            var _fullBufSize_ = GetBufSize() + 2;
            var _fullBuf_ = ALProtocolBuf.allocate(_fullBufSize_);
            // Main order 4 and sub order 1, the same values getMainOrder and getSubOrder return.
            _fullBuf_.put(4);
            _fullBuf_.put(1);
            PutUnzipBuf(_fullBuf_);
            return _fullBuf_.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (null == _recBuf){return;}
            _recBuf.put(4);
            _recBuf.put(1);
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
