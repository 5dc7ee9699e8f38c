/*
 * Message 2/41 pairs a uid with a Common_Lineup, with the same body layout as message 2/25: the
 * 8-byte uid first, then the lineup object's own encoding. Only the sub code byte differs. Sizing,
 * writing and reading all pass through the lineup object's methods, so its GetBufSize must agree
 * with what its PutUnzipBuf writes. readPackage fills the existing lineup instance in place.
 */
using UnityEngine;

namespace ZALSALIO.p002_MatchOp
{
    public class ZALSALIO_002_041_OnMatchMemberLineUpdated : ALBasicProtocolPack._IALProtocolStructure
    {
        private long uid;
        /// <summary>
        /// Created in the constructor and used by every size and serialize method, so it must stay
        /// non-null.
        /// </summary>
        private Common.Common_Lineup lineupInfo;

        public ZALSALIO_002_041_OnMatchMemberLineUpdated()
        {
            this.uid = 0;
            this.lineupInfo = new Common.Common_Lineup();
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
            return 41;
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
        /// 设置字段：lineupInfo
        ///</summary>
        public Common.Common_Lineup getLineupInfo()
        {
            return this.lineupInfo;
        }

		///<summary>
        /// 设置字段：lineupInfo
        ///</summary>
        public void setLineupInfo(Common.Common_Lineup _lineupInfo)
        {
            this.lineupInfo = _lineupInfo;
        }

        /// <summary>
        /// 8 for the uid plus the lineup's reported size. For example, a lineup of 12 bytes gives
        /// 20 for the body and 22 for a full package.
        /// </summary>
        public int GetBufSize()
        {
            int ilRet = 0;

            ilRet += 8;
            ilRet += this.lineupInfo.GetBufSize();
            
            return ilRet;
        }

        /// <summary>
        /// The body size plus the two code bytes, which matches the + 2 used in makeFullPackage.
        /// </summary>
        public int GetFullPackBufSize()
        {
            int ilRet = sizeof(byte) 
                + sizeof(byte);

            ilRet += 8;
            ilRet += this.lineupInfo.GetBufSize();
            
            return ilRet;
        }

        /// <summary>
        /// The uid is read first, then the lineup continues from the same buffer position where the
        /// uid ended.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			uid = _buf.getLong();
			lineupInfo.ReadUnzipBuf(_buf);
            
        }
        /// <summary>
        /// Writes in the same order that ReadUnzipBuf expects. The lineup writes directly after the
        /// 8 uid bytes.
        /// </summary>
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			_buf.putLong(uid);
			lineupInfo.PutUnzipBuf(_buf);
            
        }

        public byte[] makeFullPackage()
        {
            // The two extra bytes are for main code 2 and sub code 41.
            int packBufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议头
            buf.put(2);

			//协议号副键

            buf.put(41);
            

            //协议体
            PutUnzipBuf(buf);
            
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // Does nothing when the buffer is null.
            if (_recBuf == null) return;

            //协议头
            _recBuf.put(2);
            
			//协议号副键

            _recBuf.put(41);
            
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
        /// The array must start at the uid. Values are read into the current lineup object and not
        /// a new one.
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
