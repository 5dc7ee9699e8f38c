/*
 * Serializes one 64-bit uid as message 2/24. A fresh instance holds 0 until setUid or ReadUnzipBuf
 * replaces it. PutUnzipBuf and ReadUnzipBuf both touch only that one long, so the body is always 8
 * bytes. makeFullPackage adds the bytes 2 and 24 in front, and readPackage expects the body
 * without them.
 */
using UnityEngine;

namespace ZALSALIO.p002_MatchOp
{
    public class ZALSALIO_002_024_OnPlayerConfirmed : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Defaults to 0, so an instance that is written before setUid is called sends 0.
        /// </summary>
        private long uid;

        public ZALSALIO_002_024_OnPlayerConfirmed()
        {
            this.uid = 0;
        }

        ///<summary>
        /// 协议号主键
        ///</summary>
        public byte getMainOrder()
        {
            return 2;
        }
         
        ///<summary>
        /// 协议号副键
        ///</summary>
        public byte getSubOrder()
        {
            return 24;
        }

		///<summary>
        /// 设置字段：uid
        ///</summary>
        public long getUid()
        {
            return this.uid;
        }

		///<summary>
        /// 设置字段：uid
        ///</summary>
        public void setUid(long _uid)
        {
            this.uid = _uid;
        }

        /// <summary>
        /// A fixed 8 bytes, because the long uid is the only field in the body.
        /// </summary>
        public int GetBufSize()
        {
            int ilRet = 0;

            ilRet += 8;
            
            return ilRet;
        }

        /// <summary>
        /// 1 + 1 + 8 = 10 bytes: the main code, the sub code and the uid.
        /// </summary>
        public int GetFullPackBufSize()
        {
            int ilRet = sizeof(byte) 
                + sizeof(byte);

            ilRet += 8;
            
            return ilRet;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			uid = _buf.getLong();
            
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			_buf.putLong(uid);
            
        }

        /// <summary>
        /// Sized as 8 + 2 = 10 bytes, then filled in order with main code 2, sub code 24 and the
        /// uid.
        /// </summary>
        public byte[] makeFullPackage()
        {
            int packBufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议头
            buf.put(2);

			//协议号副键

            buf.put(24);
            

            //协议体
            PutUnzipBuf(buf);
            
            return buf.getBuf();
        }

        /// <summary>
        /// Writes at the caller's current position, and skips all writing when the buffer is null.
        /// </summary>
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            if (_recBuf == null) return;

            //协议头
            _recBuf.put(2);
            
			//协议号副键

            _recBuf.put(24);
            
            //协议体
            PutUnzipBuf(_recBuf);
        }
        
        /// <summary>
        /// Returns the 8-byte body with no code bytes in front.
        /// </summary>
        public byte[] makePackage()
        {
            int packBufSize = GetBufSize();
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议体
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        /// <summary>
        /// Reads the uid from the very first byte of the array.
        /// </summary>
        public void readPackage(byte[] _buf)
        {
            ALBasicProtocolPack.ALProtocolBuf inRecBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(inRecBuf);
        }

		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			ReadUnzipBuf(_buf);
        }
        
    }
}
