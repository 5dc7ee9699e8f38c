/*
 * Builds and parses the request at main order 3, sub order 26, whose body is one long named lvl.
 * Sizes are constant: 8 body bytes, or 10 with the two order bytes. makeFullPackage writes the
 * header and then lvl, makePackage writes lvl alone, and readPackage reads lvl from a buffer that
 * starts at the body.
 */
using UnityEngine;

namespace OBLANOR.p003_NormalOp
{
    /**请求领取每日匹配首胜奖励*/
    public class OBLANOR_003_026_ReqFetchDailyMatchFirstWinLvlReward : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Defaults to 0, and any long is accepted and sent without checks.
        /// </summary>
        private long lvl;
    
        public OBLANOR_003_026_ReqFetchDailyMatchFirstWinLvlReward()
        {
            lvl = 0;
        }

        public byte getMainOrder()
        {
           	return 3;
        }

        public byte getSubOrder()
        {
        	return 26;
        }

        public long getLvl()
        {
            return lvl;
        }

        public void setLvl(long _lvl)
        {
            lvl = _lvl;
        }

        public int GetBufSize()
        {
            // The 8 bytes match the single putLong in PutUnzipBuf, so any change to the field list
            // must be reflected here and in GetFullPackBufSize.
            var retBufSize = 8;

            return retBufSize;
        }

        public int GetFullPackBufSize()
        {
            // The 8 body bytes plus 2 order bytes give 10.
            var retBufSize = 10;

            return retBufSize;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {    
            lvl = _buf.getLong();
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(lvl);
        }

        public byte[] makeFullPackage()
        {
            // 8 + 2 = 10 bytes, laid out as 3, 26, then lvl.
            var bufSize = GetBufSize() + 2;
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            buf.put(3);
            buf.put(26);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target leaves nothing written and raises no error.
            if(_recBuf == null)
            {
                return;
            }

            _recBuf.put(3);
            _recBuf.put(26);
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
            // Because ReadUnzipBuf reads the first long it finds, the array must begin at lvl and
            // not at the order bytes.
            var readBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(readBuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
