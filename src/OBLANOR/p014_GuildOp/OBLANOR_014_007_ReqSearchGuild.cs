/*
 * Packs the guild search request, main order 14 and sub order 7, whose body is a single search
 * string. The string's encoded size comes from the library helper and is used both for allocation
 * and for the full size, so it must match what putString writes.
 */
using Common;
using ALBasicProtocolPack;
namespace OBLANOR.p014_GuildOp
{
    // 搜索公会[请求]
    public class OBLANOR_014_007_ReqSearchGuild : ALBasicProtocolPack._IALProtocolStructure
    {
        private string searchTxt;
        public OBLANOR_014_007_ReqSearchGuild()
        {
            // Empty by default, so a fresh instance has a defined string to size and send.
            searchTxt = string.Empty;
        }
        public byte getMainOrder() { return 14; }
        public byte getSubOrder() { return 7; }
        public string getSearchTxt() { return this.searchTxt; }
        public void setSearchTxt(string _searchTxt) { this.searchTxt = _searchTxt; }
        public int GetBufSize()
        {
            int _totalSize = 0;
            // The whole body is the string: for a text whose helper size is S, the body is S bytes
            // and the full package is S + 2.
            _totalSize += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(searchTxt);
            return _totalSize;
        }
        public int GetFullPackBufSize()
        {
            int _totalSize = 2;
            _totalSize += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(searchTxt);
            return _totalSize;
        }
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // getString reads at the current position, in the same encoding putString writes.
            searchTxt = _buf.getString();
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putString(searchTxt);
        }
        public byte[] makeFullPackage()
        {
            
            int _bufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
            _buf.put(14);
            _buf.put(7);
            
            PutUnzipBuf(_buf);
            
            return _buf.getBuf();
        }
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // Null targets return silently; otherwise the caller's buffer needs S + 2 free bytes.
            if (_recBuf == null) return;
            _recBuf.put(14);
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
