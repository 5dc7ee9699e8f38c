/*
 * Packs the battle quick message info request, main order 13 and sub order 20, which carries no
 * body fields. Both makeFullPackage overloads write only the two order bytes, makePackage writes
 * no bytes, and reading leaves the source buffer untouched.
 */
using Common;
using ALBasicProtocolPack;
namespace OBLANOR.p013_ChatOp
{
    // 战场快速消息信息【请求】
    public class OBLANOR_013_020_ReqBattleQuickMessageInfo : ALBasicProtocolPack._IALProtocolStructure
    {
        public OBLANOR_013_020_ReqBattleQuickMessageInfo() { }
        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 20; }
        /// <summary>
        /// Zero because PutUnzipBuf writes nothing; the full size of 2 counts only the order bytes.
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
            
            // The allocation is 0 + 2, exactly enough for the 13 and 20 written next.
            int _bufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
            _buf.put(13);
            _buf.put(20);
            
            PutUnzipBuf(_buf);
            
            return _buf.getBuf();
        }
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target is ignored; a non-null one receives 13 and 20 at its current position.
            if (_recBuf == null) return;
            _recBuf.put(13);
            _recBuf.put(20);
                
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
            // Wraps the array and decodes without skipping order bytes; with no fields, nothing is
            // read.
            ALBasicProtocolPack.ALProtocolBuf _albuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(_albuf);
        }
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
