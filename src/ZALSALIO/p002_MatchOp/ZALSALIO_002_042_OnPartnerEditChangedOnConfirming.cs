/*
 * The body is a fixed 9 bytes: an 8-byte long followed by a single byte that encodes the boolean.
 * The writer always emits 0 or 1, and the reader accepts any nonzero byte as true. makeFullPackage
 * writes main code 2 and the sub code before that body, and both readPackage overloads read the
 * body alone, starting at the uid.
 */
using UnityEngine;

namespace ZALSALIO.p002_MatchOp
{
    /// <summary>
    /// Notice that carries a uid and an editing flag; getSubOrder and both package writers all use
    /// sub code 42.
    /// </summary>
    public class ZALSALIO_002_042_OnPartnerEditChangedOnConfirming : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Defaults to 0 until setUid or ReadUnzipBuf changes it.
        /// </summary>
        private long uid;
        /// <summary>
        /// Defaults to false, so a new instance sends the byte 0.
        /// </summary>
        private bool isEditing;

        public ZALSALIO_002_042_OnPartnerEditChangedOnConfirming()
        {
            this.uid = 0;
            this.isEditing = false;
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
            // 2/43 is the team voice notice (ZALSALIO_002_043), so this one is 42.
            return 42;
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
		///<summary>
        /// 设置字段：isEditing
        ///</summary>
        public bool getIsEditing()
        {
            return this.isEditing;
        }

		///<summary>
        /// 设置字段：isEditing
        ///</summary>
        public void setIsEditing(bool _isEditing)
        {
            this.isEditing = _isEditing;
        }

        public int GetBufSize()
        {
            int ilRet = 0;

            // 9 = 8 bytes for the long + 1 byte for the flag.
            ilRet += 9;
            
            return ilRet;
        }

        public int GetFullPackBufSize()
        {
            int ilRet = sizeof(byte) 
                + sizeof(byte);

            // A full package is 1 + 1 + 9 = 11 bytes.
            ilRet += 9;
            
            return ilRet;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			uid = _buf.getLong();
			// Any nonzero byte reads as true. Only 0 gives false.
			isEditing = (_buf.get() != 0);
            
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			_buf.putLong(uid);
			// Always writes a single byte, 1 or 0, which keeps the body at the 9 bytes that
			// GetBufSize counts.
			_buf.put((byte)(isEditing ? 1 : 0));
            
        }

        public byte[] makeFullPackage()
        {
            // Allocates 9 + 2 = 11 bytes. The codes come first, then the uid, then the flag byte.
            int packBufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议头
            buf.put(2);

			//协议号副键

            buf.put(42);
            

            //协议体
            PutUnzipBuf(buf);
            
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer makes this call return without writing anything.
            if (_recBuf == null) return;

            //协议头
            _recBuf.put(2);
            
			//协议号副键

            _recBuf.put(42);
            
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
        /// The array must begin at the uid, with the code bytes already stripped.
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
