/*
 * Defines the notice for main order 17, sub order 52, which carries a list of Common_ActorInfo
 * entries. The body is a 16-bit count followed by entries, each preceded by a 4-byte length.
 * GetBufSize adds up those lengths and PutUnzipBuf writes them. ReadUnzipBuf uses each length to
 * move to the next entry, so decoding does not depend on how many bytes an entry's own reader
 * consumes.
 */
using System;
using System.Collections.Generic;

namespace OBLANOR.p017_CasualOp
{
    public class ZALSALIO_017_052_OnPendingItemsChged : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Entries are appended by addPendingSelectItems and ReadUnzipBuf. The getter returns this
        /// same list, so a caller's edits are encoded.
        /// </summary>
        private List<Common.Common_ActorInfo> pendingSelectItems;

        /// <summary>
        /// Starts empty, so a fresh instance encodes only a zero count.
        /// </summary>
        public ZALSALIO_017_052_OnPendingItemsChged()
        {
            pendingSelectItems = new List<Common.Common_ActorInfo>();
        }

        /// <summary>
        /// makeFullPackage writes these two bytes ahead of the body.
        /// </summary>
        public Byte getMainOrder(){ return 17; }
        public Byte getSubOrder(){ return 52; }

        public List<Common.Common_ActorInfo> getPendingSelectItems(){ return pendingSelectItems; }
        public void addPendingSelectItems(Common.Common_ActorInfo _pendingSelectItems) { pendingSelectItems.Add(_pendingSelectItems);  }

        /// <summary>
        /// Takes 2 for the count plus 4 and the entry size for each entry. Two entries of 10 and 12
        /// bytes give 2 + 14 + 16 = 32.
        /// </summary>
        public Int32 GetBufSize()
        {
            Int32 _retSize = 0;
            _retSize += 2;//pendingSelectItems
            for(Int32 i = 0; i < pendingSelectItems.Count; ++i)
            {
                _retSize += 4 + pendingSelectItems[i].GetBufSize(); //pendingSelectItems
            }
           
            return _retSize;
        }
        /// <summary>
        /// Need to set 2 bytes in the beginning of this buffer size
        /// </summary>
        public Int32 GetFullPackBufSize()
        {
            // Adds the 2 order bytes to the same sum, so that example gives 34.
            Int32 nSize = 2;
            nSize += 2;//pendingSelectItems
            for (Int32 i = 0; i < pendingSelectItems.Count; ++i)
            {
                nSize += 4 + pendingSelectItems[i].GetBufSize(); //pendingSelectItems
            }
           
            return nSize;
        }
        /// <summary>
        /// Decoded entries are appended, so a non-empty instance keeps its old entries. A zero or
        /// negative count reads nothing.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            Int16 nPendingSelectItemsSize = _buf.getShort();
            for( Int32 i = 0; i < nPendingSelectItemsSize; ++i )
            {
                Common.Common_ActorInfo _tempPendingSelectItems = new Common.Common_ActorInfo();
                // The length and start position are taken before decoding so that the position can
                // be reset to the entry's end afterward.
                Int32 nSize = _buf.getInt();
                Int32 nActPos = _buf.getCurPos();
                _tempPendingSelectItems.ReadUnzipBuf(_buf);
                // Without this reset, an entry reader that consumed fewer or more bytes than the
                // prefix would shift every later entry.
                _buf.setPosition(nActPos + nSize);
                pendingSelectItems.Add(_tempPendingSelectItems);
            }
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The count is cast to Int16, so the list must stay within the signed 16-bit range.
            _buf.putShort((Int16)pendingSelectItems.Count);
            for( Int32 i = 0; i < pendingSelectItems.Count; ++i )
            {
                // This prefix must equal the entry's encoded size, because the reader trusts it to
                // find the next entry.
                _buf.putInt( pendingSelectItems[i].GetBufSize());
                pendingSelectItems[i].PutUnzipBuf(_buf);
            }
        }

        public Byte[] makeFullPackage()
        {
            // Adds 2 for the order bytes 17 and 52.
            Int32 nSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            buf.put(17);
            buf.put(52);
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
			_recBuf.put(52);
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

        /// <summary>
        /// Decodes from the caller's buffer, which moves that buffer's position forward.
        /// </summary>
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
