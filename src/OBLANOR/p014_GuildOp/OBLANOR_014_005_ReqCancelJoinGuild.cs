/*
 * Packs the cancel-join request, main order 14 and sub order 5, with one 8-byte guild id as the
 * body. Its layout matches the join request with sub order 4, so only the sub order byte tells the
 * two apart on the wire. The size methods and both codec methods assume that single long.
 */
using Common;
using ALBasicProtocolPack;
namespace OBLANOR.p014_GuildOp
{
    // 取消入会申请[请求]
    public class OBLANOR_014_005_ReqCancelJoinGuild : ALBasicProtocolPack._IALProtocolStructure
    {
        private long guildId;
        public OBLANOR_014_005_ReqCancelJoinGuild()
        {
            // Starts at 0, so an unset id is sent as zero.
            guildId = 0L;
        }
        public byte getMainOrder() { return 14; }
        public byte getSubOrder() { return 5; }
        public long getGuildId() { return guildId; }
        public void setGuildId(long _guildId) { this.guildId = _guildId; }
        public int GetBufSize()
        {
            int _totalSize = 0;
            // The body is the one long, 8 bytes; the full package adds the order pair, for 10.
            _totalSize += 8;
            return _totalSize;
        }
        public int GetFullPackBufSize()
        {
            int _totalSize = 2;
            _totalSize += 8;
            return _totalSize;
        }
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            guildId = _buf.getLong();
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(guildId);
        }
        public byte[] makeFullPackage()
        {
            
            // Exactly 10 bytes are allocated and filled: 14, 5, then the 8-byte id.
            int _bufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
            _buf.put(14);
            _buf.put(5);
            
            PutUnzipBuf(_buf);
            
            return _buf.getBuf();
        }
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target is ignored; a non-null one needs 10 free bytes from its current
            // position.
            if (_recBuf == null) return;
            _recBuf.put(14);
            _recBuf.put(5);
                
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
