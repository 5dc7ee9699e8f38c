/*
 * Defines the notice for main order 17, sub order 54, which carries one ZALSALIO_CasualStatInfo.
 * PutUnzipBuf writes a 4-byte length taken from the entry's GetBufSize and then the entry itself.
 * ReadUnzipBuf decodes in place and moves to the end that length gives. The sizing methods count a
 * flat 32 bytes for the entry instead of calling its GetBufSize.
 */
using System;

namespace OBLANOR.p017_CasualOp
{
    public class ZALSALIO_017_054_OnCasualStatChged : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Created in the constructor and replaced by setStatInfo. A null stored here makes
        /// encoding and decoding throw NullReferenceException.
        /// </summary>
        private Common.ZALSALIO_CasualStatInfo statInfo;

        public ZALSALIO_017_054_OnCasualStatChged()
        {
            statInfo = new Common.ZALSALIO_CasualStatInfo();
        }

        /// <summary>
        /// makeFullPackage writes these two bytes ahead of the body.
        /// </summary>
        public Byte getMainOrder(){ return 17; }
        public Byte getSubOrder(){ return 54; }

        public Common.ZALSALIO_CasualStatInfo getStatInfo(){ return statInfo; }
        public void setStatInfo(Common.ZALSALIO_CasualStatInfo _statInfo) { statInfo = _statInfo;  }

        /// <summary>
        /// Returns a fixed 32, whatever statInfo holds.
        /// </summary>
        public Int32 GetBufSize()
        {
            Int32 _retSize = 0;
            _retSize += 32;//statInfo

           
            return _retSize;
        }
        /// <summary>
        /// Need to set 2 bytes in the beginning of this buffer size
        /// </summary>
        public Int32 GetFullPackBufSize()
        {
            // 2 order bytes plus 32 gives 34.
            Int32 nSize = 2;
            nSize += 32;//statInfo

           
            return nSize;
        }
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            
            // The length and start position mark where reading resumes once statInfo has decoded
            // itself.
            Int32 nSize_statInfo = _buf.getInt();
            Int32 nActPos_statInfo = _buf.getCurPos();
            // Decodes into the existing statInfo object rather than into a new one.
            statInfo.ReadUnzipBuf(_buf);
            _buf.setPosition(nActPos_statInfo + nSize_statInfo);
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            
            // The prefix comes from the entry's own GetBufSize, not from the 32 used in sizing.
            _buf.putInt( statInfo.GetBufSize());
            statInfo.PutUnzipBuf(_buf);
        }

        public Byte[] makeFullPackage()
        {
            // Allocates GetBufSize() + 2, which is 34 bytes, for the order bytes and the body.
            Int32 nSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            buf.put(17);
            buf.put(54);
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
			_recBuf.put(54);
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
