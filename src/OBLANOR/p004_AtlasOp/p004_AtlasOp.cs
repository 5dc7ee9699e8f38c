/*
 * Defines eight request packets in main group 4, each writing main order 4 and its own sub order
 * ahead of its body. Every body has a fixed size, so GetBufSize returns a constant rather than
 * measuring the fields. A body is either empty, a single 8-byte long card id, or, in
 * OBLANOR_004_004_ReqBuyCardChip, a long, an int and a one-byte flag. Outgoing packets are built
 * by makeFullPackage (header plus body, into a new array or an existing buffer) or by makePackage
 * (body only). Incoming bodies are decoded by readPackage through ReadUnzipBuf, which reads fields
 * in the order PutUnzipBuf writes them.
 */
using ALBasicProtocolPack;

namespace OBLANOR.p004_AtlasOp
{
    //请求卡牌列表（所有可见，未解锁和激活的卡牌）
    public class OBLANOR_004_001_ReqCardList : _IALProtocolStructure
    {
        //构造函数
        public OBLANOR_004_001_ReqCardList()
        {
        }
        //大序号
        public byte getMainOrder()
        {
            // Main order shared by this group; makeFullPackage writes it as the first byte.
            return 4;
        }
        //小序号
        public byte getSubOrder()
        {
            // Sub order 1 picks this packet within group 4 and is written as the second byte.
            return 1;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            int bufSize = 0;
            // No request fields, so the body is empty.
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            // Only the two header bytes, main order 4 and sub order 1.
            int bufSize = 2;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            // With an empty body this allocates 2 bytes and returns the array 4, 1.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(4);
            tmpBuf.put(1);
            // PutUnzipBuf writes nothing here, so the returned array is just the header.
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }
        //生成完整包
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null target buffer makes the call return without writing.
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(4);
            _recBuf.put(1);
            PutUnzipBuf(_recBuf);
        }

        //生成包不包括包头
        public byte[] makePackage()
        {
            // GetBufSize is 0, so this allocates an empty buffer and returns it with nothing
            // written.
            int bufSize = GetBufSize();
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }

        //读取包不包括包头
        public void readPackage(byte[] _buf)
        {
            // Wraps the given array; ReadUnzipBuf reads nothing, so its contents are not
            // inspected.
            ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(tmpBuf);
        }

        //读取包不包括包头
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    };

    //卡牌合成
    public class OBLANOR_004_003_ReqCombineCard : _IALProtocolStructure
    {
        /// <summary>
        /// Card to combine, sent as an 8-byte long.
        /// </summary>
        private long cardId;
        //构造函数
        public OBLANOR_004_003_ReqCombineCard()
        {
            // Starts at 0, so a packet built before setCardId sends card id 0.
            cardId = 0;
        }
        //大序号
        public byte getMainOrder()
        {
            return 4;
        }
        //小序号
        public byte getSubOrder()
        {
            return 3;
        }
        //获得 long
        public long getCardId()
        {
            return cardId;
        }
        //设置 long
        public void setCardId(long _cardId)
        {
            cardId = _cardId;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            // 8 bytes for the single long field.
            int bufSize = 8;
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            // 2 header bytes + 8 body bytes = 10, the size makeFullPackage allocates.
            int bufSize = 2 + 8;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // Reads the 8 bytes that PutUnzipBuf wrote with putLong.
            cardId = _buf.getLong();
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(cardId);
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            // Allocates 8 + 2 = 10 bytes: main order 4, sub order 3, then cardId.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(4);
            tmpBuf.put(3);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }
        //生成完整包
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Null target: the method returns without writing, and the caller gets no signal.
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(4);
            _recBuf.put(3);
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
            // The array must start with cardId; a header left in front of it would be read as part
            // of the long.
            ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(tmpBuf);
        }

        //读取包不包括包头
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    };

    //购买卡牌碎片
    public class OBLANOR_004_004_ReqBuyCardChip : _IALProtocolStructure
    {
        /// <summary>
        /// Body layout in write order: cardId (8 bytes), buyNum (4 bytes), isUseGem (1 byte).
        /// </summary>
        private long cardId;
        private int buyNum;
        /// <summary>
        /// Sent as one byte; defaults to false.
        /// </summary>
        private bool isUseGem;
        //构造函数
        public OBLANOR_004_004_ReqBuyCardChip()
        {
            // Defaults are card 0, quantity 0 and gem flag false; the body is still 13 bytes with
            // these values.
            cardId = 0;
            buyNum = 0;
            isUseGem = false;
        }
        //大序号
        public byte getMainOrder()
        {
            return 4;
        }
        //小序号
        public byte getSubOrder()
        {
            return 4;
        }
        //获得 long
        public long getCardId()
        {
            return cardId;
        }
        //设置 long
        public void setCardId(long _cardId)
        {
            cardId = _cardId;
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
        //获得 boolean
        public bool getIsUseGem()
        {
            return isUseGem;
        }
        //设置 boolean
        public void setIsUseGem(bool _isUseGem)
        {
            isUseGem = _isUseGem;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            // 13 = 8 for cardId + 4 for buyNum + 1 for the isUseGem byte.
            int bufSize = 13;
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            // The full package is 15 bytes: header bytes 4, 4 plus the 13-byte body.
            int bufSize = 2 + 13;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            cardId = _buf.getLong();
            buyNum = _buf.getInt();
            // Any nonzero byte reads as true and only 0 as false, while PutUnzipBuf writes exactly
            // 1 or 0.
            isUseGem = _buf.get() == 0 ? false : true;
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // Same field order as ReadUnzipBuf: long, int, then the flag byte. Changing the order
            // or a field's type breaks decoding on the other side and the 13-byte size.
            _buf.putLong(cardId);
            _buf.putInt(buyNum);
            // true is written as 1 and false as 0.
            _buf.put(isUseGem ? (byte)1 : (byte)0);
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            // Main and sub order are both 4 for this packet, so the array starts 4, 4.
            tmpBuf.put(4);
            tmpBuf.put(4);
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
            _recBuf.put(4);
            _recBuf.put(4);
            PutUnzipBuf(_recBuf);
        }

        //生成包不包括包头
        public byte[] makePackage()
        {
            // Allocates the 13-byte body and writes the three fields without the 4, 4 header.
            int bufSize = GetBufSize();
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }

        //读取包不包括包头
        public void readPackage(byte[] _buf)
        {
            // The array is read as cardId, buyNum, then the flag byte, so it must start at the
            // body, not at the header.
            ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(tmpBuf);
        }

        //读取包不包括包头
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    };

    //请求单张卡牌信息
    public class OBLANOR_004_005_ReqGetOneCardInfo : _IALProtocolStructure
    {
        /// <summary>
        /// Card whose information is requested, sent as an 8-byte long.
        /// </summary>
        private long cardId;
        //构造函数
        public OBLANOR_004_005_ReqGetOneCardInfo()
        {
            cardId = 0;
        }
        //大序号
        public byte getMainOrder()
        {
            return 4;
        }
        //小序号
        public byte getSubOrder()
        {
            return 5;
        }
        //获得 long
        public long getCardId()
        {
            return cardId;
        }
        //设置 long
        public void setCardId(long _cardId)
        {
            cardId = _cardId;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            // 8 bytes: the single long.
            int bufSize = 8;
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            int bufSize = 2 + 8;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            cardId = _buf.getLong();
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(cardId);
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            // 10-byte result: 4, 5, then the eight bytes of cardId.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(4);
            tmpBuf.put(5);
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
            // After the null check, writes header 4, 5 and then cardId into the caller's buffer.
            _recBuf.put(4);
            _recBuf.put(5);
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
            // Reads cardId from the buffer as it stands, so the header must already be consumed.
            ReadUnzipBuf(_buf);
        }
    };

    //请求卡牌升级
    public class OBLANOR_004_006_ReqUpgradeCardLevel : _IALProtocolStructure
    {
        /// <summary>
        /// Card to upgrade, with the same 8-byte layout as the other single-card requests in this
        /// group.
        /// </summary>
        private long cardId;
        //构造函数
        public OBLANOR_004_006_ReqUpgradeCardLevel()
        {
            cardId = 0;
        }
        //大序号
        public byte getMainOrder()
        {
            return 4;
        }
        //小序号
        public byte getSubOrder()
        {
            return 6;
        }
        //获得 long
        public long getCardId()
        {
            return cardId;
        }
        //设置 long
        public void setCardId(long _cardId)
        {
            cardId = _cardId;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            int bufSize = 8;
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            int bufSize = 2 + 8;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            cardId = _buf.getLong();
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(cardId);
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            // 10-byte result: 4, 6, then cardId.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(4);
            tmpBuf.put(6);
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
            // The caller's buffer receives the same 10 bytes as the array form; GetFullPackBufSize
            // gives that count for sizing it.
            _recBuf.put(4);
            _recBuf.put(6);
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

    //请求购买卡牌升级队列
    public class OBLANOR_004_007_ReqBuyCardUpQueue : _IALProtocolStructure
    {
        //构造函数
        public OBLANOR_004_007_ReqBuyCardUpQueue()
        {
        }
        //大序号
        public byte getMainOrder()
        {
            return 4;
        }
        //小序号
        public byte getSubOrder()
        {
            // Sub order 7; this request has no body, so the sub order alone identifies it.
            return 7;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            // Empty body: this request has no fields.
            int bufSize = 0;
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            int bufSize = 2;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            // Returns the two-byte array 4, 7.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(4);
            tmpBuf.put(7);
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
            _recBuf.put(4);
            _recBuf.put(7);
            PutUnzipBuf(_recBuf);
        }

        //生成包不包括包头
        public byte[] makePackage()
        {
            // Empty body: allocates a zero-size buffer and writes nothing.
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

    //请求使用宝石减少升级时间
    public class OBLANOR_004_008_ReqReduceCardUpNeedTime : _IALProtocolStructure
    {
        /// <summary>
        /// Sent as an 8-byte long; its accessors are getCardid and setCardid.
        /// </summary>
        private long cardid;
        //构造函数
        public OBLANOR_004_008_ReqReduceCardUpNeedTime()
        {
            cardid = 0;
        }
        //大序号
        public byte getMainOrder()
        {
            return 4;
        }
        //小序号
        public byte getSubOrder()
        {
            // Sub order 8 distinguishes this packet from OBLANOR_004_009, whose body has the same
            // single-long layout.
            return 8;
        }
        //获得 long
        public long getCardid()
        {
            return cardid;
        }
        //设置 long
        public void setCardid(long _cardid)
        {
            cardid = _cardid;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            // 8 bytes for the long.
            int bufSize = 8;
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            int bufSize = 2 + 8;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            cardid = _buf.getLong();
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(cardid);
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            // Allocates 10 bytes: 4, 8, then cardid.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(4);
            tmpBuf.put(8);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }
        //生成完整包
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Returns silently when no buffer is given.
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(4);
            _recBuf.put(8);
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

    //请求当前卡牌期数可升级卡列表
    public class OBLANOR_004_009_ReqCheckCardsCanUpgrade : _IALProtocolStructure
    {
        /// <summary>
        /// Sent as an 8-byte long, the packet's only field.
        /// </summary>
        private long cardid;
        //构造函数
        public OBLANOR_004_009_ReqCheckCardsCanUpgrade()
        {
            cardid = 0;
        }
        //大序号
        public byte getMainOrder()
        {
            return 4;
        }
        //小序号
        public byte getSubOrder()
        {
            // Sub order 9; the body layout matches OBLANOR_004_008, so only this byte tells the
            // two apart.
            return 9;
        }
        //获得 long
        public long getCardid()
        {
            return cardid;
        }
        //设置 long
        public void setCardid(long _cardid)
        {
            cardid = _cardid;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            int bufSize = 8;
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            int bufSize = 2 + 8;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // Reads the 8-byte long, matching the single putLong in PutUnzipBuf.
            cardid = _buf.getLong();
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(cardid);
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            // Allocates 10 bytes: 4, 9, then cardid.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(4);
            tmpBuf.put(9);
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
            _recBuf.put(4);
            _recBuf.put(9);
            PutUnzipBuf(_recBuf);
        }

        //生成包不包括包头
        public byte[] makePackage()
        {
            // Body only: allocates 8 bytes and writes cardid.
            int bufSize = GetBufSize();
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }

        //读取包不包括包头
        public void readPackage(byte[] _buf)
        {
            // The array must begin with the body; header bytes 4, 9 in front would be misread as
            // part of cardid.
            ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(tmpBuf);
        }

        //读取包不包括包头
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    };
}
