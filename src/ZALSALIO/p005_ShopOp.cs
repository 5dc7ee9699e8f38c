/*
 * Shop messages: a shop snapshot with a list of goods, a purchase result, and an update for one
 * goods entry. Each class writes its fields into an ALProtocolBuf in a set order through
 * PutUnzipBuf and reads them back in the same order through ReadUnzipBuf. makeFullPackage puts
 * main order 5 and the class's sub order in front, while makePackage and readPackage handle the
 * body alone. Goods entries are Common.ZALSALIO_PlayerGoodsInfo objects that read and write
 * themselves, but the size methods here count each entry as a fixed 28 bytes instead of asking it.
 */
namespace ZALSALIO {
    using System.Collections.Generic;
    using ALBasicProtocolPack;
    using Common;
    
    namespace p005_ShopOp {
        /// <summary>
        /// Shop snapshot made of three scalar fields followed by a counted list of goods. Its size
        /// grows by 28 bytes for each goods entry.
        /// </summary>
        public class ZALSALIO_005_001_RetShopInfo : ALBasicProtocolPack._IALProtocolStructure {
            // 1501 正常情况商店数据下发0X50101 
            private int shopType;
            private long remainsec;
            private int flashIcon;
            /// <summary>
            /// Created empty in the constructor and grown only through addGoodsList or
            /// ReadUnzipBuf. getGoodsList hands out this same list object, so a caller's changes to
            /// it change what is packed.
            /// </summary>
            private List<Common.ZALSALIO_PlayerGoodsInfo> goodsList;
            
            /// <summary>
            /// Scalars start at zero and the list starts empty, so a fresh instance packs to a body
            /// of 4 + 8 + 4 + 2 = 18 bytes with a count of 0.
            /// </summary>
            public ZALSALIO_005_001_RetShopInfo()  {
                this.shopType = 0;
                this.remainsec = 0;
                this.flashIcon = 0;
                goodsList = new List<Common.ZALSALIO_PlayerGoodsInfo>();
            }
            
            public byte getMainOrder() {
                return 5;
            }
            
            public byte getSubOrder() {
                return 1;
            }
            
            public int getShopType() {
                return shopType;
            }
            
            public void setShopType(int _shopType) {
                this.shopType = _shopType;
            }
            
            public long getRemainsec() {
                return remainsec;
            }
            
            public void setRemainsec(long _remainsec) {
                this.remainsec = _remainsec;
            }
            
            public int getFlashIcon() {
                return flashIcon;
            }
            
            public void setFlashIcon(int _flashIcon) {
                this.flashIcon = _flashIcon;
            }
            
            public List<Common.ZALSALIO_PlayerGoodsInfo> getGoodsList() {
                return goodsList;
            }
            
            /// <summary>
            /// Appends one entry with no duplicate check, so an object added twice is written twice
            /// and counted twice in the size.
            /// </summary>
            public void addGoodsList(Common.ZALSALIO_PlayerGoodsInfo _goodsList) {
                this.goodsList.Add(_goodsList);
            }
            
            /// <summary>
            /// 4 + 8 + 4 for the scalars, then 2 for the count and 28 for each goods entry. With 3
            /// goods that is 16 + 2 + 84 = 102 bytes, or 104 from GetFullPackBufSize. The 28 is not
            /// taken from the entries, so it must match what ZALSALIO_PlayerGoodsInfo.PutUnzipBuf
            /// writes for the allocated buffer to fit the body.
            /// </summary>
            public int GetBufSize() {
                int ALProtocolSize = 0;
                ALProtocolSize += 4;    // shopType
                ALProtocolSize += 8;    // remainsec
                ALProtocolSize += 4;    // flashIcon
                ALProtocolSize += 2 + goodsList.Count * 28;    // goodsList 个数
                return ALProtocolSize;
            }
            
            public int GetFullPackBufSize() {
                int ALProtocolSize = 2;
                ALProtocolSize += 4;    // shopType
                ALProtocolSize += 8;    // remainsec
                ALProtocolSize += 4;    // flashIcon
                ALProtocolSize += 2 + goodsList.Count * 28;    // goodsList 个数
                return ALProtocolSize;
            }
            
            /// <summary>
            /// Reads the three scalars, then a short count, then creates that many goods objects,
            /// each reading its own bytes from the shared buffer in turn. Entries are appended
            /// without clearing goodsList, so reading into an instance that already holds goods
            /// keeps the old entries in front. A count of zero or below reads no entries.
            /// </summary>
            public void ReadUnzipBuf(ALProtocolBuf _buf) {
                shopType = _buf.getInt();
                remainsec = _buf.getLong();
                flashIcon = _buf.getInt();
                short goodsListCnt = _buf.getShort();
                for (int i = 0; i < goodsListCnt; i++) {
                    Common.ZALSALIO_PlayerGoodsInfo _src = new Common.ZALSALIO_PlayerGoodsInfo();
                    _src.ReadUnzipBuf(_buf);
                    goodsList.Add(_src);
                }
                return;
            }
            
            public void PutUnzipBuf(ALProtocolBuf _buf) {
                _buf.putInt(shopType);
                _buf.putLong(remainsec);
                _buf.putInt(flashIcon);
                // The count is cast to short and written before the entries, which is the value
                // ReadUnzipBuf's getShort uses to know how many entries follow.
                _buf.putShort((short)goodsList.Count);
                for (int i = 0; i < goodsList.Count; i++) {
                    goodsList[i].PutUnzipBuf(_buf);
                }
                return;
            }
            
            /// <summary>
            /// Allocates the GetBufSize result plus 2, so the array length follows goodsList.Count
            /// at the moment of this call.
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
            /// Expects the body from shopType onward with no order bytes. The goods read from it
            /// are appended to this instance's list.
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
    using System.Collections.Generic;
    using ALBasicProtocolPack;
    
    namespace p005_ShopOp {
        /// <summary>
        /// Purchase result of four fixed fields (int, int, long, int) in a 20-byte body. It uses no
        /// list despite the collections import.
        /// </summary>
        public class ZALSALIO_005_002_RetBuyGoods : ALBasicProtocolPack._IALProtocolStructure {
            // 1502 DOWN 返回购买物品的结果 
            private int errorCode;
            private int shopType;
            private long goodsId;
            private int buyNum;
            
            public ZALSALIO_005_002_RetBuyGoods()  {
                this.errorCode = 0;
                this.shopType = 0;
                this.goodsId = 0;
                this.buyNum = 0;
            }
            
            public byte getMainOrder() {
                return 5;
            }
            
            public byte getSubOrder() {
                return 2;
            }
            
            public int getErrorCode() {
                return errorCode;
            }
            
            public void setErrorCode(int _errorCode) {
                this.errorCode = _errorCode;
            }
            
            public int getShopType() {
                return shopType;
            }
            
            public void setShopType(int _shopType) {
                this.shopType = _shopType;
            }
            
            public long getGoodsId() {
                return goodsId;
            }
            
            public void setGoodsId(long _goodsId) {
                this.goodsId = _goodsId;
            }
            
            public int getBuyNum() {
                return buyNum;
            }
            
            public void setBuyNum(int _buyNum) {
                this.buyNum = _buyNum;
            }
            
            /// <summary>
            /// 4 + 4 + 8 + 4 = 20. The header brings the full package to 22.
            /// </summary>
            public int GetBufSize() {
                int ALProtocolSize = 0;
                ALProtocolSize += 4;    // errorCode
                ALProtocolSize += 4;    // shopType
                ALProtocolSize += 8;    // goodsId
                ALProtocolSize += 4;    // buyNum
                return ALProtocolSize;
            }
            
            public int GetFullPackBufSize() {
                int ALProtocolSize = 2;
                ALProtocolSize += 4;    // errorCode
                ALProtocolSize += 4;    // shopType
                ALProtocolSize += 8;    // goodsId
                ALProtocolSize += 4;    // buyNum
                return ALProtocolSize;
            }
            
            /// <summary>
            /// Reads errorCode, shopType, goodsId and buyNum in wire order. goodsId is the only
            /// 8-byte field, so its getLong call is what places buyNum at body offset 16.
            /// </summary>
            public void ReadUnzipBuf(ALProtocolBuf _buf) {
                errorCode = _buf.getInt();
                shopType = _buf.getInt();
                goodsId = _buf.getLong();
                buyNum = _buf.getInt();
                return;
            }
            
            public void PutUnzipBuf(ALProtocolBuf _buf) {
                _buf.putInt(errorCode);
                _buf.putInt(shopType);
                _buf.putLong(goodsId);
                _buf.putInt(buyNum);
                return;
            }
            
            /// <summary>
            /// Returns a 22-byte array: the order bytes 5 and 2, then the body.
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
    using System.Collections.Generic;
    using ALBasicProtocolPack;
    
    namespace p005_ShopOp {
        /// <summary>
        /// Wraps a single goods entry and carries no other field, so the whole body is whatever
        /// that entry reads and writes.
        /// </summary>
        public class ZALSALIO_005_020_OnUpdateGoodsInfo : ALBasicProtocolPack._IALProtocolStructure {
            // 1120 商店物品数据更新 
            private Common.ZALSALIO_PlayerGoodsInfo goods;
            
            /// <summary>
            /// The entry is created up front, so ReadUnzipBuf has an object to fill without a
            /// setter call first.
            /// </summary>
            public ZALSALIO_005_020_OnUpdateGoodsInfo()  {
                this.goods = new Common.ZALSALIO_PlayerGoodsInfo();
            }
            
            public byte getMainOrder() {
                return 5;
            }
            
            public byte getSubOrder() {
                return 20;
            }
            
            public Common.ZALSALIO_PlayerGoodsInfo getGoods() {
                return goods;
            }
            
            /// <summary>
            /// Replaces the held entry with the given object. Later packing writes that object's
            /// current contents, including changes made to it after this call.
            /// </summary>
            public void setGoods(Common.ZALSALIO_PlayerGoodsInfo _goods) {
                this.goods = _goods;
            }
            
            /// <summary>
            /// Counts the entry as a fixed 28 bytes, the same per-entry figure the shop snapshot
            /// uses, so the full package here is 30 bytes.
            /// </summary>
            public int GetBufSize() {
                int ALProtocolSize = 0;
                ALProtocolSize += 28;    // goods
                return ALProtocolSize;
            }
            
            public int GetFullPackBufSize() {
                int ALProtocolSize = 2;
                ALProtocolSize += 28;    // goods
                return ALProtocolSize;
            }
            
            /// <summary>
            /// Hands the buffer straight to the entry, which fills the existing object rather than
            /// a new one.
            /// </summary>
            public void ReadUnzipBuf(ALProtocolBuf _buf) {
                goods.ReadUnzipBuf(_buf);
                return;
            }
            
            public void PutUnzipBuf(ALProtocolBuf _buf) {
                goods.PutUnzipBuf(_buf);
                return;
            }
            
            /// <summary>
            /// Allocates 30 bytes and writes 5, 20, then the entry.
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
