/*
 * Packs the create guild request, main order 14 and sub order 6. Its body is a nested guild base
 * info record preceded by that record's byte length as a 4-byte int. Writing asks the nested
 * object for its size and then lets it write itself. Reading takes the length, lets the nested
 * object read, then moves the position to just past the recorded length.
 */
using Common;
using ALBasicProtocolPack;
namespace OBLANOR.p014_GuildOp
{
    // 创建公会[请求]
    public class OBLANOR_014_006_ReqCreateGuild : ALBasicProtocolPack._IALProtocolStructure
    {
        private OBLANOR_GuildBaseInfo guildBaseInfo;
        public OBLANOR_014_006_ReqCreateGuild()
        {
            guildBaseInfo = new OBLANOR_GuildBaseInfo();
        }
        public byte getMainOrder() { return 14; }
        public byte getSubOrder() { return 6; }
        public OBLANOR_GuildBaseInfo getGuildBaseInfo() { return guildBaseInfo; }
        public void setGuildBaseInfo(OBLANOR_GuildBaseInfo _guildBaseInfo) { this.guildBaseInfo = _guildBaseInfo; }
        public int GetBufSize()
        {
            int _totalSize = 0;
            // Four bytes of length prefix plus the nested size: a 30-byte record gives a 34-byte
            // body and 36 for the full package.
            _totalSize += 4 + guildBaseInfo.GetBufSize();
            return _totalSize;
        }
        public int GetFullPackBufSize()
        {
            int _totalSize = 2;
            _totalSize += 4 + guildBaseInfo.GetBufSize();
            return _totalSize;
        }
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            int bufSize = _buf.getInt();
            int curPos = _buf.getCurPos();
            guildBaseInfo.ReadUnzipBuf(_buf);
            // The position is forced to start plus the declared length. If a record declares 20
            // bytes and the nested reader uses only 16, the buffer still ends up on whatever
            // follows the record.
            _buf.setPosition(curPos + bufSize);
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The prefix is the nested GetBufSize, so that method must equal what the nested
            // PutUnzipBuf writes, or readers will jump to the wrong place.
            _buf.putInt(guildBaseInfo.GetBufSize());
            guildBaseInfo.PutUnzipBuf(_buf);
        }
        public byte[] makeFullPackage()
        {
            
            int _bufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
            _buf.put(14);
            _buf.put(6);
            
            PutUnzipBuf(_buf);
            
            return _buf.getBuf();
        }
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            if (_recBuf == null) return;
            _recBuf.put(14);
            _recBuf.put(6);
                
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
