/*
 * Sends a uid and a player name string as message 2/26. The body is the 8-byte uid followed by the
 * string in whatever encoding putString uses. Because the string's size varies, the buffer size is
 * worked out from the current name through ALProtocolCommon.GetStringBufSize each time.
 * makeFullPackage adds codes 2 and 26 in front, and readPackage expects the body alone.
 */
using UnityEngine;

namespace ZALSALIO.p002_MatchOp
{
    public class ZALSALIO_002_026_OnOtherRejectJoinTeam : ALBasicProtocolPack._IALProtocolStructure
    {
        private long uid;
        /// <summary>
        /// Starts as an empty string instead of null, so a fresh instance can be sized and written
        /// without calling setPlayerName first.
        /// </summary>
        private string playerName;

        public ZALSALIO_002_026_OnOtherRejectJoinTeam()
        {
            this.uid = 0;
            this.playerName = string.Empty;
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
            return 26;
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
        /// 设置字段：playerName
        ///</summary>
        public string getPlayerName()
        {
            return this.playerName;
        }

		///<summary>
        /// 设置字段：playerName
        ///</summary>
        public void setPlayerName(string _playerName)
        {
            this.playerName = _playerName;
        }

        /// <summary>
        /// 8 bytes for the uid plus the string's encoded size. Unlike the fixed-size messages, this
        /// changes with every call to setPlayerName.
        /// </summary>
        public int GetBufSize()
        {
            int ilRet = 0;

            ilRet += 8;
            ilRet += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(playerName);
            
            return ilRet;
        }

        /// <summary>
        /// Two code bytes plus the same variable body, which matches the allocation in
        /// makeFullPackage.
        /// </summary>
        public int GetFullPackBufSize()
        {
            int ilRet = sizeof(byte) 
                + sizeof(byte);

            ilRet += 8;
            ilRet += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(playerName);
            
            return ilRet;
        }

        /// <summary>
        /// The uid is read before the name, mirroring PutUnzipBuf. getString consumes however many
        /// bytes the string encoding occupies.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			uid = _buf.getLong();
			playerName = _buf.getString();
            
        }
        /// <summary>
        /// The uid must be written before the string, because the reader expects the long at offset
        /// 0 of the body.
        /// </summary>
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			_buf.putLong(uid);
			_buf.putString(playerName);
            
        }

        public byte[] makeFullPackage()
        {
            // The size is taken from the current name, so any call to setPlayerName must come
            // before this allocation.
            int packBufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议头
            buf.put(2);

			//协议号副键

            buf.put(26);
            

            //协议体
            PutUnzipBuf(buf);
            
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer is ignored and nothing is written.
            if (_recBuf == null) return;

            //协议头
            _recBuf.put(2);
            
			//协议号副键

            _recBuf.put(26);
            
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
        /// The array must begin at the uid, with no code bytes before it.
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
