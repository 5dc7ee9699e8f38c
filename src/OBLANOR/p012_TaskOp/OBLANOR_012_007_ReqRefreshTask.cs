/*
 * Packs and unpacks a request with main order 12 and sub order 7 whose body has no fields. The
 * full package is just those two order bytes, makePackage writes an empty body, and reading
 * consumes nothing. The orders returned by the getters must equal the bytes written in both
 * makeFullPackage overloads.
 */
namespace OBLANOR.p012_TaskOp
{
    // 更新任务列表【请求】
    public class OBLANOR_012_007_ReqRefreshTask : ALBasicProtocolPack._IALProtocolStructure
    {
        public OBLANOR_012_007_ReqRefreshTask() { }
        public byte getMainOrder() { return 12; }
        public byte getSubOrder() { return 7; }
        /// <summary>
        /// Zero because PutUnzipBuf writes nothing. GetFullPackBufSize adds the two order bytes,
        /// for a total of 2.
        /// </summary>
        public int GetBufSize()
        {
            int _totalSize = 0;
            return _totalSize;
        }
        public int GetFullPackBufSize()
        {
            int _totalSize = 2;
            return _totalSize;
        }
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
        }
        public byte[] makeFullPackage()
        {
            
            // Allocates the body plus two order bytes, here exactly 2, so the returned array holds
            // only 12 then 7.
            int _bufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
            _buf.put(12);
            _buf.put(7);
            
            PutUnzipBuf(_buf);
            
            return _buf.getBuf();
        }
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target is skipped without error; otherwise the two order bytes are written at
            // the buffer's current position.
            if (_recBuf == null) return;
            _recBuf.put(12);
            _recBuf.put(7);
                
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            
            int _bufSize = GetBufSize();
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
            PutUnzipBuf(_buf);
            
            return _buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            ALBasicProtocolPack.ALProtocolBuf _albuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(_albuf);
        }
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
