/*
 * Packs a team chat request under main order 13, sub order 1. Its body is two 4-byte ints,
 * location then type, followed by the text string. Callers set the fields and then call a pack
 * method, which sizes the buffer from GetBufSize and writes through PutUnzipBuf; ReadUnzipBuf
 * restores the fields in the same order. GetBufSize must keep matching what PutUnzipBuf writes,
 * because allocation uses that size exactly.
 */
using Common;
using ALBasicProtocolPack;
namespace OBLANOR.p013_ChatOp
{
    // 组队消息【请求】
    public class OBLANOR_013_001_ReqTeamChat : ALBasicProtocolPack._IALProtocolStructure
    {
        private int location;
        private int type;
        private string text;
        public OBLANOR_013_001_ReqTeamChat()
        {
            location = 0;
            type = 0;
            // Text starts as an empty string, so a fresh instance has a defined string to size and
            // write.
            text = string.Empty;
        }
        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 1; }
        public int getLocation() { return this.location; }
        public void setLocation(int _location) { this.location = _location; }
        public int getType() { return this.type; }
        public void setType(int _type) { this.type = _type; }
        public string getText() { return this.text; }
        public void setText(string _text) { this.text = _text; }
        public int GetBufSize()
        {
            int _totalSize = 0;
            // Eight bytes cover location and type, and the string's size comes from the library
            // helper. A text whose helper size is S gives an 8 + S body and a 10 + S full package.
            _totalSize += 8;
            _totalSize += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(text);
            return _totalSize;
        }
        public int GetFullPackBufSize()
        {
            int _totalSize = 2;
            _totalSize += 8;
            _totalSize += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(text);
            return _totalSize;
        }
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The read order mirrors PutUnzipBuf; reordering either side would shift every later
            // field.
            location = _buf.getInt();
            type = _buf.getInt();
            text = _buf.getString();
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(location);
            _buf.putInt(type);
            _buf.putString(text);
        }
        public byte[] makeFullPackage()
        {
            
            int _bufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
            _buf.put(13);
            _buf.put(1);
            
            PutUnzipBuf(_buf);
            
            return _buf.getBuf();
        }
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target returns silently; otherwise the caller's buffer needs room for
            // GetFullPackBufSize bytes.
            if (_recBuf == null) return;
            _recBuf.put(13);
            _recBuf.put(1);
                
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
