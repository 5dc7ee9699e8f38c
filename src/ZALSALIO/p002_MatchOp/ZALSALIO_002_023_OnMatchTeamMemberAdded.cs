/*
 * Wraps one ZALSALIO_MatchTeamMember object as message 2/23 and hands its sizing, writing and
 * reading to that object, so the body layout is whatever the member type defines. makeFullPackage
 * writes the bytes 2 and 23 before that body. makePackage and readPackage work on the body alone.
 */
using UnityEngine;

namespace ZALSALIO.p002_MatchOp
{
    public class ZALSALIO_002_023_OnMatchTeamMemberAdded : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Created empty in the constructor. Every size, read and write call dereferences this
        /// field, so it must not be set to null.
        /// </summary>
        private Common.ZALSALIO_MatchTeamMember member;

        public ZALSALIO_002_023_OnMatchTeamMemberAdded()
        {
            this.member = new Common.ZALSALIO_MatchTeamMember();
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
            return 23;
        }

		///<summary>
        /// 设置字段：member
        ///</summary>
        public Common.ZALSALIO_MatchTeamMember getMember()
        {
            return this.member;
        }

		///<summary>
        /// 设置字段：member
        ///</summary>
        public void setMember(Common.ZALSALIO_MatchTeamMember _member)
        {
            this.member = _member;
        }

        /// <summary>
        /// The size comes entirely from the member's own GetBufSize, so it follows the member's
        /// current contents. Read it just before allocating, not earlier.
        /// </summary>
        public int GetBufSize()
        {
            int ilRet = 0;

            ilRet += this.member.GetBufSize();
            
            return ilRet;
        }

        /// <summary>
        /// Two code bytes plus the member body. This matches the GetBufSize() + 2 that
        /// makeFullPackage allocates.
        /// </summary>
        public int GetFullPackBufSize()
        {
            int ilRet = sizeof(byte) 
                + sizeof(byte);

            ilRet += this.member.GetBufSize();
            
            return ilRet;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			// Fills the existing member object in place instead of creating a new one, so a
			// reference taken earlier from getMember sees the values that were read.
			member.ReadUnzipBuf(_buf);
            
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			member.PutUnzipBuf(_buf);
            
        }

        public byte[] makeFullPackage()
        {
            // The two extra bytes hold main code 2 and sub code 23 ahead of the member body.
            int packBufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议头
            buf.put(2);

			//协议号副键

            buf.put(23);
            

            //协议体
            PutUnzipBuf(buf);
            
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // With a null buffer this returns without writing anything.
            if (_recBuf == null) return;

            //协议头
            _recBuf.put(2);
            
			//协议号副键

            _recBuf.put(23);
            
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
        /// The array must start at the member body, because nothing here skips the code bytes.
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
