/*
 * Reply for order 4/6 that carries only an int errCode. It reads and writes the same fixed 4-byte
 * payload. Its full package is 6 bytes, with order bytes 4 and 6 in front.
 */
using ALBasicProtocolPack;
namespace ZALSALIO.p004_AtlasOp
{
    public class ZALSALIO_004_006_RetUpgradeCardLevel : _IALProtocolStructure
    {
        private int errCode;
        public ZALSALIO_004_006_RetUpgradeCardLevel()
        {
            errCode = 0;
        }

        public byte getMainOrder()
        {
            return (byte)4;
        }

        public byte getSubOrder()
        {
            return (byte)6;
        }

        public int getErrCode()
        {
            return errCode;
        }

        public void setErrCode(int _errCode)
        {
            errCode = _errCode;
        }

        public int GetBufSize()
        {
            // Only errCode, 4 bytes.
            var _ret_ = 4;
            return _ret_;
        }

        public int GetFullPackBufSize()
        {
            var _ret_ = 6;
            return _ret_;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            errCode = _buf.getInt();
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(this.errCode);
        }

        public byte[] makeFullPackage()
        {
            // 4 + 2: the order bytes 4 and 6 go before errCode.
            var _fullBufSize_ = GetBufSize() + 2;
            var _fullBuf_ = ALProtocolBuf.allocate(_fullBufSize_);
            _fullBuf_.put(4);
            _fullBuf_.put(6);
            PutUnzipBuf(_fullBuf_);
            return _fullBuf_.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer leaves nothing written.
            if (null == _recBuf){return;}
            _recBuf.put(4);
            _recBuf.put(6);
            PutUnzipBuf(_recBuf);
            return;
        }

        public byte[] makePackage()
        {
            var _tempBufSize_ = GetBufSize();
            var _tempBuf_ = ALProtocolBuf.allocate(_tempBufSize_);
            PutUnzipBuf(_tempBuf_);
            return _tempBuf_.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            // The bytes must hold just errCode; with order bytes in front, those bytes would be
            // read as part of errCode.
            var _tempBuf_ = new ALProtocolBuf(_buf);
            ReadUnzipBuf(_tempBuf_);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
