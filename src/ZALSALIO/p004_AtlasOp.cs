/*
 * Holds card-related result and notice messages, each made of a few int and long fields, and
 * converts them to and from bytes through ALProtocolBuf. Every class follows the same path.
 * GetBufSize adds up fixed field widths, PutUnzipBuf writes the fields in a set order, and
 * ReadUnzipBuf reads them back in that same order, so those three must change together.
 * makeFullPackage puts a main order byte and a sub order byte in front of the body, while
 * makePackage and readPackage handle the body alone. No size here depends on field values.
 */
namespace ZALSALIO {
    using ALBasicProtocolPack;
    
    namespace p004_AtlasOp {
        /// <summary>
        /// Result that pairs an error code with a card id. Both fields have fixed widths, so the
        /// body is always 12 bytes and the full package 14.
        /// </summary>
        public class ZALSALIO_004_008_RetReduceCardUpNeedTime : ALBasicProtocolPack._IALProtocolStructure {
            // 1104 用户卡片升级所需时间减少消化 
            private int errCode;
            private long cardid;
            
            /// <summary>
            /// Both fields start at zero, so a message packed before any setter is called carries
            /// errCode 0 and cardid 0.
            /// </summary>
            public ZALSALIO_004_008_RetReduceCardUpNeedTime()  {
                this.errCode = 0;
                this.cardid = 0;
            }
            
            /// <summary>
            /// makeFullPackage writes this value as the first header byte, ahead of the sub order
            /// byte and the body.
            /// </summary>
            public byte getMainOrder() {
                return 4;
            }
            
            public byte getSubOrder() {
                return 8;
            }
            
            public int getErrCode() {
                return errCode;
            }
            
            public void setErrCode(int _errCode) {
                this.errCode = _errCode;
            }
            
            public long getCardid() {
                return cardid;
            }
            
            public void setCardid(long _cardid) {
                this.cardid = _cardid;
            }
            
            /// <summary>
            /// Body size without the header is 4 for the int plus 8 for the long, which gives 12.
            /// makePackage allocates exactly this amount, so a new field has to be counted here as
            /// well as in both buffer methods.
            /// </summary>
            public int GetBufSize() {
                int ALProtocolSize = 0;
                ALProtocolSize += 4;    // errCode
                ALProtocolSize += 8;    // cardid
                return ALProtocolSize;
            }
            
            /// <summary>
            /// Same sum, but it starts at 2 for the main and sub order bytes, giving 14. It equals
            /// the GetBufSize() + 2 that makeFullPackage allocates.
            /// </summary>
            public int GetFullPackBufSize() {
                int ALProtocolSize = 2;
                ALProtocolSize += 4;    // errCode
                ALProtocolSize += 8;    // cardid
                return ALProtocolSize;
            }
            
            /// <summary>
            /// Reads the int and then the long from the buffer's current position, mirroring
            /// PutUnzipBuf. Swapping the two calls would read the first four bytes of the card id
            /// as the error code.
            /// </summary>
            public void ReadUnzipBuf(ALProtocolBuf _buf) {
                errCode = _buf.getInt();
                cardid = _buf.getLong();
                return;
            }
            
            public void PutUnzipBuf(ALProtocolBuf _buf) {
                _buf.putInt(errCode);
                _buf.putLong(cardid);
                return;
            }
            
            /// <summary>
            /// Allocates header plus body, then writes main order, sub order and the body. For this
            /// class the array is 14 bytes: 4, 8, then the 12-byte body.
            /// </summary>
            public byte[] makeFullPackage() {
                int sendBufLength = GetBufSize() + 2;
                ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(sendBufLength);
                tmpBuf.put(getMainOrder());
                tmpBuf.put(getSubOrder());
                PutUnzipBuf(tmpBuf);
                return tmpBuf.getBuf();
            }
            
            /// <summary>
            /// Writes header and body into a buffer the caller owns, for example to pack several
            /// messages into one buffer. A null buffer is ignored, with nothing written and no
            /// error raised.
            /// </summary>
            public void makeFullPackage(ALProtocolBuf _recBuf) {
                if (_recBuf == null) {
                    return;
                }
                _recBuf.put(getMainOrder());
                _recBuf.put(getSubOrder());
                PutUnzipBuf(_recBuf);
                return;
            }
            
            /// <summary>
            /// Body only, with no order bytes. The output fits readPackage(byte[]), which also
            /// expects no header.
            /// </summary>
            public byte[] makePackage() {
                int sendBufLength = GetBufSize();
                ALProtocolBuf recvBuf = ALProtocolBuf.allocate(sendBufLength);
                PutUnzipBuf(recvBuf);
                return recvBuf.getBuf();
            }
            
            /// <summary>
            /// Wraps the array and reads from its first byte without skipping anything, so the
            /// array must begin with errCode. An array from makeFullPackage would need its two
            /// order bytes removed first.
            /// </summary>
            public void readPackage(byte[] _buf) {
                ALProtocolBuf recvBuf = new ALProtocolBuf(_buf);
                ReadUnzipBuf(recvBuf);
                return;
            }
            
            /// <summary>
            /// Reads from wherever the given buffer stands, so a caller that has already taken the
            /// two order bytes off the same buffer can pass it straight on.
            /// </summary>
            public void readPackage(ALProtocolBuf _buf) {
                ReadUnzipBuf(_buf);
                return;
            }
        }
    }
}
namespace ZALSALIO {
    using ALBasicProtocolPack;
    
    namespace p004_AtlasOp {
        /// <summary>
        /// Same body layout as the reduce-time result, an int error code then a long card id in 12
        /// bytes, but sent under sub order 9. Only the order bytes tell the two apart.
        /// </summary>
        public class ZALSALIO_004_009_RetCheckCardsCanUpgrade : ALBasicProtocolPack._IALProtocolStructure {
            private int errCode;
            private long cardid;
            
            public ZALSALIO_004_009_RetCheckCardsCanUpgrade()  {
                this.errCode = 0;
                this.cardid = 0;
            }
            
            public byte getMainOrder() {
                return 4;
            }
            
            /// <summary>
            /// The header written by makeFullPackage for this class is the bytes 4 then 9.
            /// </summary>
            public byte getSubOrder() {
                return 9;
            }
            
            public int getErrCode() {
                return errCode;
            }
            
            public void setErrCode(int _errCode) {
                this.errCode = _errCode;
            }
            
            public long getCardid() {
                return cardid;
            }
            
            public void setCardid(long _cardid) {
                this.cardid = _cardid;
            }
            
            public int GetBufSize() {
                int ALProtocolSize = 0;
                ALProtocolSize += 4;    // errCode
                ALProtocolSize += 8;    // cardid
                return ALProtocolSize;
            }
            
            public int GetFullPackBufSize() {
                int ALProtocolSize = 2;
                ALProtocolSize += 4;    // errCode
                ALProtocolSize += 8;    // cardid
                return ALProtocolSize;
            }
            
            /// <summary>
            /// errCode then cardid, matching PutUnzipBuf. Neither side writes or checks a length,
            /// so the reader relies on the fixed 12-byte layout.
            /// </summary>
            public void ReadUnzipBuf(ALProtocolBuf _buf) {
                errCode = _buf.getInt();
                cardid = _buf.getLong();
                return;
            }
            
            public void PutUnzipBuf(ALProtocolBuf _buf) {
                _buf.putInt(errCode);
                _buf.putLong(cardid);
                return;
            }
            
            /// <summary>
            /// Returns a 14-byte array: the two order bytes followed by the 12-byte body.
            /// </summary>
            public byte[] makeFullPackage() {
                int sendBufLength = GetBufSize() + 2;
                ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(sendBufLength);
                tmpBuf.put(getMainOrder());
                tmpBuf.put(getSubOrder());
                PutUnzipBuf(tmpBuf);
                return tmpBuf.getBuf();
            }
            
            public void makeFullPackage(ALProtocolBuf _recBuf) {
                if (_recBuf == null) {
                    return;
                }
                _recBuf.put(getMainOrder());
                _recBuf.put(getSubOrder());
                PutUnzipBuf(_recBuf);
                return;
            }
            
            public byte[] makePackage() {
                int sendBufLength = GetBufSize();
                ALProtocolBuf recvBuf = ALProtocolBuf.allocate(sendBufLength);
                PutUnzipBuf(recvBuf);
                return recvBuf.getBuf();
            }
            
            /// <summary>
            /// Expects a header-free array such as makePackage returns. The first four bytes become
            /// errCode.
            /// </summary>
            public void readPackage(byte[] _buf) {
                ALProtocolBuf recvBuf = new ALProtocolBuf(_buf);
                ReadUnzipBuf(recvBuf);
                return;
            }
            
            public void readPackage(ALProtocolBuf _buf) {
                ReadUnzipBuf(_buf);
                return;
            }
        }
    }
}
namespace ZALSALIO {
    using ALBasicProtocolPack;
    
    namespace p004_AtlasOp {
        /// <summary>
        /// Notice carrying a card id and three chip counts. The long comes first on the wire and
        /// the body is 8 + 4 + 4 + 4 = 20 bytes.
        /// </summary>
        public class ZALSALIO_004_020_OnCardUnlocked : ALBasicProtocolPack._IALProtocolStructure {
            // 1120 卡牌解锁通知 
            private long cardId;
            private int oldChipNum;
            private int leftChipNum;
            private int chipToCoinNum;
            
            /// <summary>
            /// All four fields start at zero, so an untouched notice packs as 20 zero bytes after
            /// its header.
            /// </summary>
            public ZALSALIO_004_020_OnCardUnlocked()  {
                this.cardId = 0;
                this.oldChipNum = 0;
                this.leftChipNum = 0;
                this.chipToCoinNum = 0;
            }
            
            public byte getMainOrder() {
                return 4;
            }
            
            /// <summary>
            /// With main order 4, makeFullPackage writes the header bytes 4 and 20.
            /// </summary>
            public byte getSubOrder() {
                return 20;
            }
            
            public long getCardId() {
                return cardId;
            }
            
            public void setCardId(long _cardId) {
                this.cardId = _cardId;
            }
            
            public int getOldChipNum() {
                return oldChipNum;
            }
            
            public void setOldChipNum(int _oldChipNum) {
                this.oldChipNum = _oldChipNum;
            }
            
            public int getLeftChipNum() {
                return leftChipNum;
            }
            
            public void setLeftChipNum(int _leftChipNum) {
                this.leftChipNum = _leftChipNum;
            }
            
            public int getChipToCoinNum() {
                return chipToCoinNum;
            }
            
            public void setChipToCoinNum(int _chipToCoinNum) {
                this.chipToCoinNum = _chipToCoinNum;
            }
            
            /// <summary>
            /// 8 for cardId and 4 for each of the three ints gives 20. GetFullPackBufSize adds 2
            /// for 22.
            /// </summary>
            public int GetBufSize() {
                int ALProtocolSize = 0;
                ALProtocolSize += 8;    // cardId
                ALProtocolSize += 4;    // oldChipNum
                ALProtocolSize += 4;    // leftChipNum
                ALProtocolSize += 4;    // chipToCoinNum
                return ALProtocolSize;
            }
            
            public int GetFullPackBufSize() {
                int ALProtocolSize = 2;
                ALProtocolSize += 8;    // cardId
                ALProtocolSize += 4;    // oldChipNum
                ALProtocolSize += 4;    // leftChipNum
                ALProtocolSize += 4;    // chipToCoinNum
                return ALProtocolSize;
            }
            
            /// <summary>
            /// Reads the long first, then oldChipNum, leftChipNum and chipToCoinNum in that order.
            /// The three ints share one width, so swapping two of them would not shift the stream
            /// but would silently mix up the counts.
            /// </summary>
            public void ReadUnzipBuf(ALProtocolBuf _buf) {
                cardId = _buf.getLong();
                oldChipNum = _buf.getInt();
                leftChipNum = _buf.getInt();
                chipToCoinNum = _buf.getInt();
                return;
            }
            
            /// <summary>
            /// Writes in the order ReadUnzipBuf reads; keep the two lists aligned when adding or
            /// moving a field.
            /// </summary>
            public void PutUnzipBuf(ALProtocolBuf _buf) {
                _buf.putLong(cardId);
                _buf.putInt(oldChipNum);
                _buf.putInt(leftChipNum);
                _buf.putInt(chipToCoinNum);
                return;
            }
            
            /// <summary>
            /// For this class this allocates 22 bytes and writes 4, 20, then the 20-byte body.
            /// </summary>
            public byte[] makeFullPackage() {
                int sendBufLength = GetBufSize() + 2;
                ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(sendBufLength);
                tmpBuf.put(getMainOrder());
                tmpBuf.put(getSubOrder());
                PutUnzipBuf(tmpBuf);
                return tmpBuf.getBuf();
            }
            
            public void makeFullPackage(ALProtocolBuf _recBuf) {
                if (_recBuf == null) {
                    return;
                }
                _recBuf.put(getMainOrder());
                _recBuf.put(getSubOrder());
                PutUnzipBuf(_recBuf);
                return;
            }
            
            public byte[] makePackage() {
                int sendBufLength = GetBufSize();
                ALProtocolBuf recvBuf = ALProtocolBuf.allocate(sendBufLength);
                PutUnzipBuf(recvBuf);
                return recvBuf.getBuf();
            }
            
            public void readPackage(byte[] _buf) {
                ALProtocolBuf recvBuf = new ALProtocolBuf(_buf);
                ReadUnzipBuf(recvBuf);
                return;
            }
            
            public void readPackage(ALProtocolBuf _buf) {
                ReadUnzipBuf(_buf);
                return;
            }
        }
    }
}
namespace ZALSALIO {
    using ALBasicProtocolPack;
    
    namespace p004_AtlasOp {
        /// <summary>
        /// Notice with a card id, a chip count, an added coin amount and a resulting coin total.
        /// Two longs and two ints give a 24-byte body.
        /// </summary>
        public class ZALSALIO_004_021_OnCardChipToCoin : ALBasicProtocolPack._IALProtocolStructure {
            // 1121 卡牌碎片分解为金币通知 
            private long cardId;
            private int chipNum;
            private int addCoinNum;
            /// <summary>
            /// Eight bytes wide, unlike the four-byte addCoinNum, so it is read and written with
            /// getLong and putLong.
            /// </summary>
            private long finalCoinNum;
            
            public ZALSALIO_004_021_OnCardChipToCoin()  {
                this.cardId = 0;
                this.chipNum = 0;
                this.addCoinNum = 0;
                this.finalCoinNum = 0;
            }
            
            public byte getMainOrder() {
                return 4;
            }
            
            public byte getSubOrder() {
                return 21;
            }
            
            public long getCardId() {
                return cardId;
            }
            
            public void setCardId(long _cardId) {
                this.cardId = _cardId;
            }
            
            public int getChipNum() {
                return chipNum;
            }
            
            public void setChipNum(int _chipNum) {
                this.chipNum = _chipNum;
            }
            
            public int getAddCoinNum() {
                return addCoinNum;
            }
            
            public void setAddCoinNum(int _addCoinNum) {
                this.addCoinNum = _addCoinNum;
            }
            
            public long getFinalCoinNum() {
                return finalCoinNum;
            }
            
            public void setFinalCoinNum(long _finalCoinNum) {
                this.finalCoinNum = _finalCoinNum;
            }
            
            /// <summary>
            /// 8 + 4 + 4 + 8 = 24. GetFullPackBufSize adds 2 for 26.
            /// </summary>
            public int GetBufSize() {
                int ALProtocolSize = 0;
                ALProtocolSize += 8;    // cardId
                ALProtocolSize += 4;    // chipNum
                ALProtocolSize += 4;    // addCoinNum
                ALProtocolSize += 8;    // finalCoinNum
                return ALProtocolSize;
            }
            
            public int GetFullPackBufSize() {
                int ALProtocolSize = 2;
                ALProtocolSize += 8;    // cardId
                ALProtocolSize += 4;    // chipNum
                ALProtocolSize += 4;    // addCoinNum
                ALProtocolSize += 8;    // finalCoinNum
                return ALProtocolSize;
            }
            
            /// <summary>
            /// Long, int, int, long is the wire layout, and this method and PutUnzipBuf must agree
            /// on it. A width mismatch in any one call puts every later field at the wrong offset.
            /// </summary>
            public void ReadUnzipBuf(ALProtocolBuf _buf) {
                cardId = _buf.getLong();
                chipNum = _buf.getInt();
                addCoinNum = _buf.getInt();
                finalCoinNum = _buf.getLong();
                return;
            }
            
            public void PutUnzipBuf(ALProtocolBuf _buf) {
                _buf.putLong(cardId);
                _buf.putInt(chipNum);
                _buf.putInt(addCoinNum);
                _buf.putLong(finalCoinNum);
                return;
            }
            
            /// <summary>
            /// Returns a 26-byte array for this class, starting with the bytes 4 and 21.
            /// </summary>
            public byte[] makeFullPackage() {
                int sendBufLength = GetBufSize() + 2;
                ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(sendBufLength);
                tmpBuf.put(getMainOrder());
                tmpBuf.put(getSubOrder());
                PutUnzipBuf(tmpBuf);
                return tmpBuf.getBuf();
            }
            
            public void makeFullPackage(ALProtocolBuf _recBuf) {
                if (_recBuf == null) {
                    return;
                }
                _recBuf.put(getMainOrder());
                _recBuf.put(getSubOrder());
                PutUnzipBuf(_recBuf);
                return;
            }
            
            public byte[] makePackage() {
                int sendBufLength = GetBufSize();
                ALProtocolBuf recvBuf = ALProtocolBuf.allocate(sendBufLength);
                PutUnzipBuf(recvBuf);
                return recvBuf.getBuf();
            }
            
            public void readPackage(byte[] _buf) {
                ALProtocolBuf recvBuf = new ALProtocolBuf(_buf);
                ReadUnzipBuf(recvBuf);
                return;
            }
            
            /// <summary>
            /// Continues on the given buffer without rewinding it, so a second call reads the next
            /// 24 bytes rather than these again.
            /// </summary>
            public void readPackage(ALProtocolBuf _buf) {
                ReadUnzipBuf(_buf);
                return;
            }
        }
    }
}
