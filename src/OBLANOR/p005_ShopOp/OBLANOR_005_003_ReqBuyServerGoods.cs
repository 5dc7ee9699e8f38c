/*
 * Builds and parses the request at main order 5, sub order 3, whose body is an int shopType
 * followed by a long sId. The body is always 12 bytes, or 14 with the order bytes, because both
 * fields have fixed size. The write and read methods must keep the same field order, since the
 * bytes carry no field markers. A caller sets both fields and then calls makeFullPackage, or
 * makePackage for the body alone.
 */
using UnityEngine;

namespace OBLANOR.p005_ShopOp
{
    /**请求购买服务器商品*/
    public class OBLANOR_005_003_ReqBuyServerGoods : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Defaults to 0 and is written before sId.
        /// </summary>
        private int shopType;
        /// <summary>
        /// Defaults to 0 and occupies the last 8 bytes of the body.
        /// </summary>
        private long sId;
    
        public OBLANOR_005_003_ReqBuyServerGoods()
        {
            shopType = 0;
            sId = 0;
        }

        public byte getMainOrder()
        {
           	return 5;
        }

        public byte getSubOrder()
        {
        	return 3;
        }

        public int getShopType()
        {
            return shopType;
        }

        public void setShopType(int _shopType)
        {
            shopType = _shopType;
        }

        public long getSId()
        {
            return sId;
        }

        public void setSId(long _sId)
        {
            sId = _sId;
        }

        public int GetBufSize()
        {
            // 4 bytes for shopType plus 8 for sId gives 12, and this sum must follow any field
            // that PutUnzipBuf adds or drops.
            var retBufSize = 12;

            return retBufSize;
        }

        public int GetFullPackBufSize()
        {
            // The 12 body bytes plus 2 order bytes give 14.
            var retBufSize = 14;

            return retBufSize;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {    
            // Fields come off in the same order PutUnzipBuf writes them, int then long, and
            // swapping one side misreads both values.
            shopType = _buf.getInt();
            sId = _buf.getLong();
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(shopType);
            _buf.putLong(sId);
        }

        public byte[] makeFullPackage()
        {
            // 12 + 2 = 14 bytes, laid out as 5, 3, shopType, then sId.
            var bufSize = GetBufSize() + 2;
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            buf.put(5);
            buf.put(3);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target returns early without writing.
            if(_recBuf == null)
            {
                return;
            }

            _recBuf.put(5);
            _recBuf.put(3);
            PutUnzipBuf(_recBuf);
        }

        public byte[] makePackage()
        {
            var bufSize = GetBufSize();
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            // The array must start at shopType, because reading begins at the buffer's start.
            var readBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(readBuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
