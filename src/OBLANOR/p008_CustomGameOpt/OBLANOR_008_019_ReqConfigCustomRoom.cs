/*
 * Builds and parses the request at main order 8, sub order 19, whose body is a long dungeonId, an
 * int minGrade, a string password and a one-byte bool isCanOb, in that order. The fixed fields
 * come to 13 bytes, and the password size from ALProtocolCommon.GetStringBufSize is added to that.
 * For example, the body is 8 + 4 + 1 = 13 bytes plus the measured password, and the full package
 * adds 2 for the order bytes. Read and write must follow the same field order, because the string
 * sits between fixed fields and shifts where isCanOb lands.
 */
using UnityEngine;

namespace OBLANOR.p008_CustomGameOpt
{
    /**请求创建自定义房间*/
    public class OBLANOR_008_019_ReqConfigCustomRoom : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Defaults to 0 and takes the first 8 bytes of the body.
        /// </summary>
        private long dungeonId;
        /// <summary>
        /// Defaults to 0; the value is sent as is, with no range check.
        /// </summary>
        private int minGrade;
        /// <summary>
        /// The constructor sets this to string.Empty, so a new request has a string to measure and
        /// write.
        /// </summary>
        private string password;
        /// <summary>
        /// Defaults to false and travels as the last byte of the body.
        /// </summary>
        private bool isCanOb;
    
        public OBLANOR_008_019_ReqConfigCustomRoom()
        {
            dungeonId = 0;
            minGrade = 0;
            password = string.Empty;
            isCanOb = false;
        }

        public byte getMainOrder()
        {
           	return 8;
        }

        public byte getSubOrder()
        {
        	return 19;
        }

        public long getDungeonId()
        {
            return dungeonId;
        }

        public void setDungeonId(long _dungeonId)
        {
            dungeonId = _dungeonId;
        }

        public int getMinGrade()
        {
            return minGrade;
        }

        public void setMinGrade(int _minGrade)
        {
            minGrade = _minGrade;
        }

        public string getPassword()
        {
            return password;
        }

        public void setPassword(string _password)
        {
            password = _password;
        }

        public bool getIsCanOb()
        {
            return isCanOb;
        }

        public void setIsCanOb(bool _isCanOb)
        {
            isCanOb = _isCanOb;
        }

        public int GetBufSize()
        {
            // 8 for dungeonId, 4 for minGrade and 1 for isCanOb; the password is added below.
            var retBufSize = 13;
            retBufSize += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(password);

            return retBufSize;
        }

        public int GetFullPackBufSize()
        {
            // The fixed 13 bytes plus 2 order bytes give 15, before the password is added.
            var retBufSize = 15;
            retBufSize += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(password);

            return retBufSize;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {    
            dungeonId = _buf.getLong();
            minGrade = _buf.getInt();
            // The password must be read before isCanOb, because its variable length decides where
            // that last byte sits.
            password = _buf.getString();
            // Any nonzero byte reads as true, so the receiving side accepts values other than 1.
            isCanOb = _buf.get() == 0x00 ? false : true;
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(dungeonId);
            _buf.putInt(minGrade);
            _buf.putString(password);
            // True is written as 1 and false as 0, in a single byte that matches the 1 counted in
            // GetBufSize.
            _buf.put(isCanOb == true ? (byte)1 : (byte)0);
        }

        public byte[] makeFullPackage()
        {
            // The total depends on the current password, so the password must not change between
            // sizing and PutUnzipBuf.
            var bufSize = GetBufSize() + 2;
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            buf.put(8);
            buf.put(19);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target returns before anything is written.
            if(_recBuf == null)
            {
                return;
            }

            _recBuf.put(8);
            _recBuf.put(19);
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
            // The array must begin at dungeonId; decoding proceeds field by field from there.
            var readBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(readBuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
