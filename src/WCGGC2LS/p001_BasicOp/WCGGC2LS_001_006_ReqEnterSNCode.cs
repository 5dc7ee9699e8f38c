/*
 * Carries the entered code as one string for message 1/6. Its size comes from
 * ALProtocolCommon.GetStringBufSize, and the full package adds the main and sub order bytes.
 * makeFullPackage() allocates the full size and hands the buffer to the overload, so both
 * full-package paths write the same bytes.
 */
using ALBasicProtocolPack;

namespace WCGGC2LS.p001_BasicOp
{
    /// <summary>
    /// Client-to-login-server message 1/6: the serial (activation) code the player entered; the
    /// answer is WCGLS2GC_001_006_RetEnterSNCode.
    /// </summary>
    public class WCGGC2LS_001_006_ReqEnterSNCode : _IALProtocolStructure
    {
        private string snCode;

        public WCGGC2LS_001_006_ReqEnterSNCode()
        {
            // Starts empty, not null, so building before setSnCode still sizes and writes a
            // string.
            snCode = string.Empty;
        }

        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 6; }
        public string getSnCode() { return snCode; }
        public void setSnCode(string _snCode) { snCode = _snCode; }

        public int GetBufSize()
        {
            return ALProtocolCommon.GetStringBufSize(snCode);
        }

        public int GetFullPackBufSize()
        {
            // The two extra bytes are the main and sub order, written ahead of the body.
            return GetBufSize() + 2;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            snCode = _buf.getString();
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putString(snCode);
        }

        public byte[] makeFullPackage()
        {
            ALProtocolBuf buf = ALProtocolBuf.allocate(GetFullPackBufSize());
            makeFullPackage(buf);
            return buf.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null) return;
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }

        public byte[] makePackage()
        {
            ALProtocolBuf buf = ALProtocolBuf.allocate(GetBufSize());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            // The wrapped bytes must start with the body, since the string is read with nothing
            // skipped.
            ReadUnzipBuf(new ALProtocolBuf(_buf));
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
