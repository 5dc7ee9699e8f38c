/*
 * Sends a list of 64-bit ids under main order 13, sub order 21, encoded as a 16-bit count followed
 * by one 8-byte long per id. Callers add ids with addIdList and then pack, and ReadUnzipBuf
 * rebuilds the list from the count prefix. GetBufSize must match this layout, because the pack
 * methods allocate exactly that much.
 */
using System.Collections.Generic;
using Common;
using ALBasicProtocolPack;
namespace OBLANOR.p013_ChatOp
{
    // 更改战场快速消息信息【请求】
    public class OBLANOR_013_021_ReqChangeBattleQuickMessageInfo : ALBasicProtocolPack._IALProtocolStructure
    {
        private List<long> idList;
        public OBLANOR_013_021_ReqChangeBattleQuickMessageInfo()
        {
            idList = new List<long>();
        }
        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 21; }
        /// <summary>
        /// Returns the live list, so edits made through it are what PutUnzipBuf writes.
        /// </summary>
        public List<long> getIdList() { return idList; }
        public void addIdList(long _idList) { this.idList.Add(_idList); }
        public int GetBufSize()
        {
            int _totalSize = 0;
            // Two bytes of count plus eight per id: three ids give 2 + 24 = 26 body bytes and 28
            // for the full package.
            _totalSize += 2 + idList.Count * 8;
            return _totalSize;
        }
        public int GetFullPackBufSize()
        {
            int _totalSize = 2;
            _totalSize += 2 + idList.Count * 8;
            return _totalSize;
        }
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The short count drives the loop, so zero or a negative value reads no ids. Decoded
            // ids are appended to whatever idList already holds; a fresh instance ends with
            // exactly the sent ids.
            short idListCount = _buf.getShort();
            for (int i = 0; i < idListCount; i++)
            {
                long tmpidList = 0L;
                tmpidList = _buf.getLong();
                idList.Add(tmpidList);
            }
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The count is written as a short to fill the two bytes GetBufSize reserves and
            // getShort reads back.
            _buf.putShort((short)idList.Count);
            for (int i = 0; i < idList.Count; i++)
            {
                _buf.putLong(idList[i]);
            }
        }
        public byte[] makeFullPackage()
        {
            
            int _bufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
            _buf.put(13);
            _buf.put(21);
            
            PutUnzipBuf(_buf);
            
            return _buf.getBuf();
        }
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            if (_recBuf == null) return;
            _recBuf.put(13);
            _recBuf.put(21);
                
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
