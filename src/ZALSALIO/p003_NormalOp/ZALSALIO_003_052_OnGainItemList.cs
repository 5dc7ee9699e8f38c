/*
 * Carries two lists as message 3/52: items gained and item transforms. Each list is written as a
 * 16-bit count followed by its entries, items first, and read back in the same order. This means
 * the transform count is only reached after every item entry has been consumed. GetBufSize assumes
 * a fixed width per entry (16 bytes per item, 32 per transform) instead of asking the entries, and
 * the make methods allocate exactly that much.
 */
namespace ZALSALIO.p003_NormalOp
{
    using System;
    using System.Collections.Generic;
    using ALBasicProtocolPack;
    using Common;

    public class ZALSALIO_003_052_OnGainItemList : _IALProtocolStructure
    {
        /// <summary>
        /// Both lists are created in the constructor and only grow, through the add methods or
        /// ReadUnzipBuf.
        /// </summary>
        private List<ZALSALIO_UniformItem> itemList;
        private List<ZALSALIO_UniformItemTranform> transformList;

        public ZALSALIO_003_052_OnGainItemList()
        {
            itemList = new List<ZALSALIO_UniformItem>();
            transformList = new List<ZALSALIO_UniformItemTranform>();
        }

        public byte getMainOrder()
        {
            return 3;
        }

        public byte getSubOrder()
        {
            return 52;
        }

        public List<ZALSALIO_UniformItem> getItemList()
        {
            return itemList;
        }

        public void addItemList(ZALSALIO_UniformItem _itemList)
        {
            itemList.Add(_itemList);
        }

        public List<ZALSALIO_UniformItemTranform> getTransformList()
        {
            return transformList;
        }

        public void addTransformList(ZALSALIO_UniformItemTranform _transformList)
        {
            transformList.Add(_transformList);
        }

        public int GetBufSize()
        {
            int result = 0;
            // Each list costs 2 bytes of count plus a fixed width per entry. With 3 items and 1
            // transform the body is 2 + 48 + 2 + 32 = 84 bytes; two empty lists still take 4.
            result += 2 + itemList.Count * 16;
            result += 2 + transformList.Count * 32;
            return result;
        }

        public int GetFullPackBufSize()
        {
            // Starts at 2 for the order bytes, then adds the same terms as GetBufSize.
            int result = 2;
            result += 2 + itemList.Count * 16;
            result += 2 + transformList.Count * 32;
            return result;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The count is a signed short, and a negative value makes the loop run zero times.
            Int16 m_itemList_count = _buf.getShort();
            for (int i = 0; i < m_itemList_count; ++i)
            {
                ZALSALIO_UniformItem _objitemList = new ZALSALIO_UniformItem();
                _objitemList.ReadUnzipBuf(_buf);
                itemList.Add(_objitemList);
            }
            // Only reached after all item entries, so the item encoding must consume exactly what
            // PutUnzipBuf wrote for this count to line up.
            Int16 m_transformList_count = _buf.getShort();
            for (int i = 0; i < m_transformList_count; ++i)
            {
                ZALSALIO_UniformItemTranform _objtransformList = new ZALSALIO_UniformItemTranform();
                _objtransformList.ReadUnzipBuf(_buf);
                transformList.Add(_objtransformList);
            }
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The count goes before the entries so the reader can bound its loop.
            _buf.putShort((Int16)itemList.Count);
            for (int i = 0; i < itemList.Count; ++i)
            {
                itemList[i].PutUnzipBuf(_buf);
            }
            _buf.putShort((Int16)transformList.Count);
            for (int i = 0; i < transformList.Count; ++i)
            {
                transformList[i].PutUnzipBuf(_buf);
            }
        }

        public byte[] makeFullPackage()
        {
            // Adds the two order bytes; for the 84-byte example the package is 86 bytes.
            int m_bufSize = GetBufSize() + 2;
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            _recBuf.put((byte)3);
            _recBuf.put((byte)52);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null) return;
            _recBuf.put((byte)3);
            _recBuf.put((byte)52);

            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int m_bufSize = GetBufSize();
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        /// <summary>
        /// Decodes into the existing lists, adding to whatever they already hold.
        /// </summary>
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf _recBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(_recBuf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
