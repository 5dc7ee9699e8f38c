/*
 * Carries one 32-bit state value as message 2/40. The body is just that int, 4 bytes long.
 * PutUnzipBuf and ReadUnzipBuf move it through the protocol buffer, and makeFullPackage adds the
 * bytes 2 and 40 before it. Nothing here checks which values are allowed, so any int passes
 * through unchanged.
 */
using UnityEngine;

namespace ZALSALIO.p002_MatchOp
{
    public class ZALSALIO_002_040_OnPlayerStateChanged : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Defaults to 0. No range check is applied when it is set or read.
        /// </summary>
        private int curState;

        public ZALSALIO_002_040_OnPlayerStateChanged()
        {
            this.curState = 0;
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
            return 40;
        }

		///<summary>
        /// 设置字段：curState
        ///</summary>
        public int getCurState()
        {
            return this.curState;
        }

		///<summary>
        /// 设置字段：curState
        ///</summary>
        public void setCurState(int _curState)
        {
            this.curState = _curState;
        }

        /// <summary>
        /// A fixed 4-byte body holding only the int.
        /// </summary>
        public int GetBufSize()
        {
            int ilRet = 0;

            // 4 bytes, because curState is an int and not a long like the uid fields in the other
            // messages.
            ilRet += 4;
            
            return ilRet;
        }

        /// <summary>
        /// 1 + 1 + 4 = 6 bytes for a full package.
        /// </summary>
        public int GetFullPackBufSize()
        {
            int ilRet = sizeof(byte) 
                + sizeof(byte);

            ilRet += 4;
            
            return ilRet;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			// Reads an int, so exactly 4 bytes are consumed, and the reader must be positioned at
			// the body start.
			curState = _buf.getInt();
            
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			_buf.putInt(curState);
            
        }

        public byte[] makeFullPackage()
        {
            // Allocates 4 + 2 = 6 bytes for the codes 2 and 40 followed by the state.
            int packBufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议头
            buf.put(2);

			//协议号副键

            buf.put(40);
            

            //协议体
            PutUnzipBuf(buf);
            
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer is ignored.
            if (_recBuf == null) return;

            //协议头
            _recBuf.put(2);
            
			//协议号副键

            _recBuf.put(40);
            
            //协议体
            PutUnzipBuf(_recBuf);
        }
        
        /// <summary>
        /// Returns only the 4 state bytes.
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
        /// Expects the 4-byte body with no code bytes in front.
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
