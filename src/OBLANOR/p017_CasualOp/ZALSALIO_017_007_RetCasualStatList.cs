/*
 * Defines the reply for main order 17, sub order 7, which carries a list of
 * ZALSALIO_CasualStatInfo entries. The body is a 16-bit count followed by entries, each preceded
 * by a 4-byte length. ReadUnzipBuf uses that length to move to the next entry. The sizing methods
 * charge a flat 32 bytes per entry instead of asking each entry for its size.
 */
using System;
using System.Collections.Generic;


namespace OBLANOR.p017_CasualOp
{
    public class ZALSALIO_017_007_RetCasualStatList : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Entries are appended by addStatList and ReadUnzipBuf. The getter returns this same list,
        /// so changes made through it are encoded.
        /// </summary>
        private List<Common.ZALSALIO_CasualStatInfo> statList;

        public ZALSALIO_017_007_RetCasualStatList()
        {
            statList = new List<Common.ZALSALIO_CasualStatInfo>();
        }

        /// <summary>
        /// makeFullPackage writes these two bytes ahead of the body.
        /// </summary>
        public Byte getMainOrder(){ return 17; }
        public Byte getSubOrder(){ return 7; }

        public List<Common.ZALSALIO_CasualStatInfo> getStatList(){ return statList; }
        public void addStatList(Common.ZALSALIO_CasualStatInfo _statList) { statList.Add(_statList);  }

        /// <summary>
        /// Takes 2 bytes for the count plus 32 for each entry. Three entries give 2 + 96 = 98.
        /// </summary>
        public Int32 GetBufSize()
        {
            Int32 _retSize = 0;
            _retSize += 2 + statList.Count * 32;//statList
           
            return _retSize;
        }
        /// <summary>
        /// Need to set 2 bytes in the beginning of this buffer size
        /// </summary>
        public Int32 GetFullPackBufSize()
        {
            // Adds the 2 order bytes to the same sum, so three entries give 100.
            Int32 nSize = 2;
            nSize += 2 + statList.Count * 32;//statList
           
            return nSize;
        }
        /// <summary>
        /// Decoded entries are appended, so reading into a non-empty instance keeps the old ones. A
        /// zero or negative count reads nothing.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            Int16 nStatListSize = _buf.getShort();
            for( Int32 i = 0; i < nStatListSize; ++i )
            {
                Common.ZALSALIO_CasualStatInfo _tempStatList = new Common.ZALSALIO_CasualStatInfo();
                // The length is read before the entry is decoded. Moving to nActPos + nSize leaves
                // the buffer at the next entry, however many bytes
                // ZALSALIO_CasualStatInfo.ReadUnzipBuf used.
                Int32 nSize = _buf.getInt();
                Int32 nActPos = _buf.getCurPos();
                _tempStatList.ReadUnzipBuf(_buf);
                _buf.setPosition(nActPos + nSize);
                statList.Add(_tempStatList);
            }
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The count is cast to Int16, so the list must stay within the signed 16-bit range.
            _buf.putShort((Int16)statList.Count);
            for( Int32 i = 0; i < statList.Count; ++i )
            {
                // The written length comes from the entry's own GetBufSize, not from the flat 32
                // used in sizing.
                _buf.putInt( statList[i].GetBufSize());
                statList[i].PutUnzipBuf(_buf);
            }
        }

        public Byte[] makeFullPackage()
        {
            // Adds 2 for the order bytes ahead of the body.
            Int32 nSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            buf.put(17);
            buf.put(7);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer returns quietly and writes nothing.
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(17);
			_recBuf.put(7);
            PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Produces the body with no order bytes.
        /// </summary>
        public Byte[] makePackage()
        {
            Int32 nSize = GetBufSize();
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Wraps the array in a new ALProtocolBuf and decodes it as a bare body.
        /// </summary>
        public void readPackage(Byte[] _buf)
        {
            ALBasicProtocolPack.ALProtocolBuf albuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(albuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
