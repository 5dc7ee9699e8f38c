/*
 * Defines the notice for main order 17, sub order 51, which carries one Common_ActorInfo. The body
 * is a 4-byte length followed by the actor's own encoding. ReadUnzipBuf decodes the actor in place
 * and then moves to the end given by that length. The package wrappers put the two order bytes in
 * front of the body or leave them out.
 */
using System;

namespace OBLANOR.p017_CasualOp
{
    public class ZALSALIO_017_051_OnRandCardAdded : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Created in the constructor and replaced by setActorInfo. A null stored here makes the
        /// size and write methods throw NullReferenceException.
        /// </summary>
        private Common.Common_ActorInfo actorInfo;

        public ZALSALIO_017_051_OnRandCardAdded()
        {
            actorInfo = new Common.Common_ActorInfo();
        }

        /// <summary>
        /// makeFullPackage writes these two bytes ahead of the body.
        /// </summary>
        public Byte getMainOrder(){ return 17; }
        public Byte getSubOrder(){ return 51; }

        public Common.Common_ActorInfo getActorInfo(){ return actorInfo; }
        public void setActorInfo(Common.Common_ActorInfo _actorInfo) { actorInfo = _actorInfo;  }

        /// <summary>
        /// Takes 4 for the length prefix plus the actor's size. An actor of 20 bytes gives 24.
        /// </summary>
        public Int32 GetBufSize()
        {
            Int32 _retSize = 0;
            _retSize += 4 + actorInfo.GetBufSize();//actorInfo

           
            return _retSize;
        }
        /// <summary>
        /// Need to set 2 bytes in the beginning of this buffer size
        /// </summary>
        public Int32 GetFullPackBufSize()
        {
            // Adds 2 order bytes, so that 20-byte actor gives 26.
            Int32 nSize = 2;
            nSize += 4 + actorInfo.GetBufSize();//actorInfo

           
            return nSize;
        }
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            
            // The recorded start plus this length fixes where reading resumes, however much the
            // actor's reader consumed.
            Int32 nSize_actorInfo = _buf.getInt();
            Int32 nActPos_actorInfo = _buf.getCurPos();
            // Decodes into the existing actorInfo object rather than into a new one.
            actorInfo.ReadUnzipBuf(_buf);
            _buf.setPosition(nActPos_actorInfo + nSize_actorInfo);
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The prefix must be the actor's size so the reader's jump lands just past the actor.
            _buf.putInt(actorInfo.GetBufSize());
            
            actorInfo.PutUnzipBuf(_buf);
        }

        public Byte[] makeFullPackage()
        {
            // Adds 2 for the order bytes 17 and 51.
            Int32 nSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            buf.put(17);
            buf.put(51);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer returns quietly and writes nothing.
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(17);
			_recBuf.put(51);
            PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Produces the body with no order bytes.
        /// </summary>
        public Byte[] makePackage()
        {
            Int32 nSize = GetBufSize();
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Wraps the array in a new ALProtocolBuf and decodes it as a bare body.
        /// </summary>
        public void readPackage(Byte[] _buf)
        {
            ALBasicProtocolPack.ALProtocolBuf albuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(albuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
