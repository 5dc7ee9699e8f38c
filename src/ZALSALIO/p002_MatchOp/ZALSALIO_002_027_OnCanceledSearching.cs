/*
 * Holds two 64-bit values, dungeonId and uid, and a player name, and serializes them as message
 * 2/27. The body is dungeonId, then uid, then the string, and that order is the same in
 * ReadUnzipBuf and PutUnzipBuf. The two longs take a fixed 16 bytes, while the string adds a size
 * taken from ALProtocolCommon.GetStringBufSize at the moment of sizing. makeFullPackage writes
 * codes 2 and 27 ahead of the body.
 */
using UnityEngine;

namespace ZALSALIO.p002_MatchOp
{
    public class ZALSALIO_002_027_OnCanceledSearching : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Written first in the body, before uid.
        /// </summary>
        private long dungeonId;
        private long uid;
        /// <summary>
        /// Initialized to an empty string so that sizing and writing work before setPlayerName is
        /// called.
        /// </summary>
        private string playerName;

        public ZALSALIO_002_027_OnCanceledSearching()
        {
            this.dungeonId = 0;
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
            return 27;
        }

		///<summary>
        /// 设置字段：dungeonId
        ///</summary>
        public long getDungeonId()
        {
            return this.dungeonId;
        }

		///<summary>
        /// 设置字段：dungeonId
        ///</summary>
        public void setDungeonId(long _dungeonId)
        {
            this.dungeonId = _dungeonId;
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

        public int GetBufSize()
        {
            int ilRet = 0;

            // 16 bytes, made of 8 for dungeonId and 8 for uid, followed by the encoded size of
            // playerName.
            ilRet += 16;
            ilRet += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(playerName);
            
            return ilRet;
        }

        /// <summary>
        /// 1 + 1 + 16 + the string size. For example, a name taking 10 bytes gives 28.
        /// </summary>
        public int GetFullPackBufSize()
        {
            int ilRet = sizeof(byte) 
                + sizeof(byte);

            ilRet += 16;
            ilRet += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(playerName);
            
            return ilRet;
        }

        /// <summary>
        /// dungeonId and uid are both longs. Swapping their order here or in PutUnzipBuf would go
        /// unnoticed at runtime and would only show up as exchanged values.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			dungeonId = _buf.getLong();
			uid = _buf.getLong();
			playerName = _buf.getString();
            
        }
        /// <summary>
        /// Must write in the same order that ReadUnzipBuf reads: dungeonId, uid, playerName.
        /// </summary>
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			_buf.putLong(dungeonId);
			_buf.putLong(uid);
			_buf.putString(playerName);
            
        }

        public byte[] makeFullPackage()
        {
            // The size is computed from the current field values, so set playerName before
            // building the package.
            int packBufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议头
            buf.put(2);

			//协议号副键

            buf.put(27);
            

            //协议体
            PutUnzipBuf(buf);
            
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer makes this a no-op.
            if (_recBuf == null) return;

            //协议头
            _recBuf.put(2);
            
			//协议号副键

            _recBuf.put(27);
            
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
        /// The array must start at dungeonId, with the two code bytes already removed.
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
