/*
 * Carries one 64-bit uid as message 2/22. The setters fill it, PutUnzipBuf writes it and
 * ReadUnzipBuf reads it back from the same place. makeFullPackage puts the main and sub code bytes
 * before the body. makePackage and readPackage handle the body alone, so a receiver must already
 * have consumed the two code bytes before it calls readPackage.
 */
using UnityEngine;

namespace ZALSALIO.p002_MatchOp
{
    public class ZALSALIO_002_022_OnMatchTeamMemberLeaved : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Starts at 0 and keeps that value until setUid or ReadUnzipBuf assigns it.
        /// </summary>
        private long uid;

        public ZALSALIO_002_022_OnMatchTeamMemberLeaved()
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
            return 22;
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
        /// This is the body length only: 8 bytes for the long uid, with no code bytes.
        /// </summary>
        public int GetBufSize()
        {
            int ilRet = 0;

            ilRet += 8;
            
            return ilRet;
        }

        /// <summary>
        /// Body plus the two code bytes: 1 + 1 + 8 = 10, the same total that makeFullPackage
        /// allocates.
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
        /// Allocates GetBufSize() + 2 so that the code bytes 2 and 22 fit ahead of the body. If the
        /// body layout changes, GetBufSize must change with it or this allocation will be too
        /// small.
        /// </summary>
        public byte[] makeFullPackage()
        {
            int packBufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议头
            buf.put(2);

			//协议号副键

            buf.put(22);
            

            //协议体
            PutUnzipBuf(buf);
            
            return buf.getBuf();
        }

        /// <summary>
        /// Appends the code bytes and the body to a buffer the caller owns, and leaves it to the
        /// caller to have room for 10 bytes. A null buffer makes this call do nothing instead of
        /// failing.
        /// </summary>
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            if (_recBuf == null) return;

            //协议头
            _recBuf.put(2);
            
			//协议号副键

            _recBuf.put(22);
            
            //协议体
            PutUnzipBuf(_recBuf);
        }
        
        public byte[] makePackage()
        {
            int packBufSize = GetBufSize();
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议体
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        /// <summary>
        /// Expects only the body, starting at the uid, and not a full package with its code bytes.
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
