/*
 * Defines two request packets in main group 5, with sub orders 1 and 2. Each class writes main
 * order 5 and its sub order as two header bytes ahead of a fixed-size body. makeFullPackage
 * produces header plus body and makePackage produces the body alone. readPackage decodes a
 * header-free body through ReadUnzipBuf, in the same field order PutUnzipBuf writes.
 */
using ALBasicProtocolPack;

namespace OBLANOR.p005_ShopOp
{
    //请求商店信息
    public class OBLANOR_005_001_ReqShopInfo : _IALProtocolStructure
    {
        /// <summary>
        /// A 4-byte int, written first.
        /// </summary>
        private int shopType;
        /// <summary>
        /// Sent as one byte after shopType; defaults to false.
        /// </summary>
        private bool isFull;
        //构造函数
        public OBLANOR_005_001_ReqShopInfo()
        {
            shopType = 0;
            isFull = false;
        }
        //大序号
        public byte getMainOrder()
        {
            return 5;
        }
        //小序号
        public byte getSubOrder()
        {
            return 1;
        }
        //获得 int
        public int getShopType()
        {
            return shopType;
        }
        //设置 int
        public void setShopType(int _shopType)
        {
            shopType = _shopType;
        }
        //获得 boolean
        public bool getIsFull()
        {
            return isFull;
        }
        //设置 boolean
        public void setIsFull(bool _isFull)
        {
            isFull = _isFull;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            // 5 = 4 bytes for shopType + 1 byte for isFull.
            int bufSize = 5;
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            int bufSize = 2 + 5;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            shopType = _buf.getInt();
            // A nonzero byte reads as true and 0 as false; PutUnzipBuf only writes 1 or 0.
            isFull = _buf.get() == 0 ? false : true;
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(shopType);
            _buf.put(isFull ? (byte)1 : (byte)0);
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            // Allocates 7 bytes: 5, 1, the four bytes of shopType, then the flag byte.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(5);
            tmpBuf.put(1);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }
        //生成完整包
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Null buffer: return without writing.
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(5);
            _recBuf.put(1);
            PutUnzipBuf(_recBuf);
        }

        //生成包不包括包头
        public byte[] makePackage()
        {
            int bufSize = GetBufSize();
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }

        //读取包不包括包头
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(tmpBuf);
        }

        //读取包不包括包头
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    };

    //请求购买商品
    public class OBLANOR_005_002_ReqBuyGoods : _IALProtocolStructure
    {
        /// <summary>
        /// Body layout in write order: shopType (4 bytes), sId (8 bytes), buyNum (4 bytes).
        /// </summary>
        private int shopType;
        private long sId;
        private int buyNum;
        //构造函数
        public OBLANOR_005_002_ReqBuyGoods()
        {
            // Defaults are zero, so a packet sent before any setter runs carries 16 zero bytes as
            // its body.
            shopType = 0;
            sId = 0;
            buyNum = 0;
        }
        //大序号
        public byte getMainOrder()
        {
            return 5;
        }
        //小序号
        public byte getSubOrder()
        {
            return 2;
        }
        //获得 int
        public int getShopType()
        {
            return shopType;
        }
        //设置 int
        public void setShopType(int _shopType)
        {
            shopType = _shopType;
        }
        //获得 long
        public long getSId()
        {
            return sId;
        }
        //设置 long
        public void setSId(long _sId)
        {
            sId = _sId;
        }
        //获得 int
        public int getBuyNum()
        {
            return buyNum;
        }
        //设置 int
        public void setBuyNum(int _buyNum)
        {
            buyNum = _buyNum;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            // 16 = 4 + 8 + 4 for shopType, sId and buyNum.
            int bufSize = 16;
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            int bufSize = 2 + 16;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The long sits between two ints, so reading them in any other order would misplace
            // bytes across all three fields.
            shopType = _buf.getInt();
            sId = _buf.getLong();
            buyNum = _buf.getInt();
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(shopType);
            _buf.putLong(sId);
            _buf.putInt(buyNum);
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            // Allocates 18 bytes: 5, 2, then the 16-byte body.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(5);
            tmpBuf.put(2);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }
        //生成完整包
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(5);
            _recBuf.put(2);
            PutUnzipBuf(_recBuf);
        }

        //生成包不包括包头
        public byte[] makePackage()
        {
            // Body only: 16 bytes with no header.
            int bufSize = GetBufSize();
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }

        //读取包不包括包头
        public void readPackage(byte[] _buf)
        {
            // The array must start at shopType; the header bytes 5, 2 are not skipped here.
            ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(tmpBuf);
        }

        //读取包不包括包头
        public void readPackage(ALProtocolBuf _buf)
        {
            // Reads the 16-byte body from the buffer as it stands, for callers that have already
            // consumed the header.
            ReadUnzipBuf(_buf);
        }
    };
};
