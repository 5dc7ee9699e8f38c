/*
 * Builds and reads a request message that carries no fields, identified by main order 1 and sub
 * order 5. GetBufSize and GetFullPackBufSize give the body and full sizes, and the makeFullPackage
 * overloads write the two order bytes ahead of the body, which PutUnzipBuf leaves empty.
 */
using System;
using ALBasicProtocolPack;

namespace OBLANOR.p001_BasicOp
{
    #region MSG_REQ_USERSTATE
    /// <summary>
    /// 获取玩家状态
    /// </summary>
    public class OBLANOR_001_005_ReqUserState
        : _IALProtocolStructure
    {
        public OBLANOR_001_005_ReqUserState()
        {
        }

        #region ProtocolStructure Func
        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 5; }
        public int GetBufSize()
        {
            int _writeLength = 0;
            return _writeLength;
        }
        public int GetFullPackBufSize()
        {
            int _writeLength = 0;
            // The added 2 covers the main and sub order bytes written before the body.
            _writeLength += 2;
            return _writeLength;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
        }
        public byte[] makeFullPackage()
        {
            int _packLen = GetBufSize();
            _packLen += 2;
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(_packLen);
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            // Nothing is added here, so the package holds only the order bytes 1 then 5.
            PutUnzipBuf(_recBuf);

            return _recBuf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer is skipped quietly and nothing is written.
            if (_recBuf == null)
            {
                return;
            }

            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int _packLen = GetBufSize();
            // GetBufSize returns 0, so this requests a zero-size body buffer.
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(_packLen);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf _alBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(_alBuf);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
        #endregion
    }
    #endregion
}
