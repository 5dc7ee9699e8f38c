/*
 * Holds one page of elite battle records (a type value, the current and total page numbers, and a
 * list of record entries) and converts it to and from a flat byte buffer. PutUnzipBuf writes the
 * three ints, then a 16-bit record count, then each record's own encoding in list order.
 * ReadUnzipBuf reads the same sequence back. GetBufSize adds up those sizes so makePackage and
 * makeFullPackage can allocate an exact buffer. makeFullPackage also puts the order bytes 3 and 16
 * before the body.
 */
namespace ZALSALIO.p003_NormalOp
{
    using System;
    using System.Collections.Generic;
    using ALBasicProtocolPack;

    public class ZALSALIO_003_016_RetEliteBattleRecords : _IALProtocolStructure
    {
        private int type;
        private int curPage;
        private int totalPage;
        /// <summary>
        /// Filled by addRecords or ReadUnzipBuf and never replaced, so getRecords hands out the
        /// live list.
        /// </summary>
        private List<ZALSALIO_EliteBattleRecordInfo> records;

        public ZALSALIO_003_016_RetEliteBattleRecords()
        {
            type = 0;
            curPage = 0;
            totalPage = 0;
            records = new List<ZALSALIO_EliteBattleRecordInfo>();
        }

        public byte getMainOrder()
        {
            return 3;
        }

        public byte getSubOrder()
        {
            return 16;
        }

        public int getType()
        {
            return type;
        }

        public void setType(int _type)
        {
            type = _type;
        }

        public int getCurPage()
        {
            return curPage;
        }

        public void setCurPage(int _curPage)
        {
            curPage = _curPage;
        }

        public int getTotalPage()
        {
            return totalPage;
        }

        public void setTotalPage(int _totalPage)
        {
            totalPage = _totalPage;
        }

        public List<ZALSALIO_EliteBattleRecordInfo> getRecords()
        {
            return records;
        }

        public void addRecords(ZALSALIO_EliteBattleRecordInfo _records)
        {
            records.Add(_records);
        }

        public int GetBufSize()
        {
            // 12 counts the three int fields at four bytes each, and 2 is the record count short.
            // With two records of 44 bytes each the total is 12 + 2 + 88 = 102.
            int result = 12;
            result += 2;
            for (int i = 0; i < records.Count; ++i)
            {
                result += records[i].GetBufSize();
            }
            return result;
        }

        public int GetFullPackBufSize()
        {
            // Same sum as GetBufSize plus 2 for the order bytes, so it is always 2 larger.
            int result = 14;
            result += 2;
            for (int i = 0; i < records.Count; ++i)
            {
                result += records[i].GetBufSize();
            }
            return result;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            type = _buf.getInt();
            curPage = _buf.getInt();
            totalPage = _buf.getInt();
            // The count comes first so the loop knows how many records follow. Records are
            // appended to the existing list, so reading into a used instance keeps its earlier
            // entries.
            Int16 m_records_count = _buf.getShort();
            for (int i = 0; i < m_records_count; ++i)
            {
                ZALSALIO_EliteBattleRecordInfo _objrecords = new ZALSALIO_EliteBattleRecordInfo();
                _objrecords.ReadUnzipBuf(_buf);
                records.Add(_objrecords);
            }
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(type);
            _buf.putInt(curPage);
            _buf.putInt(totalPage);
            _buf.putShort((Int16)records.Count);
            for (int i = 0; i < records.Count; ++i)
            {
                records[i].PutUnzipBuf(_buf);
            }
        }

        public byte[] makeFullPackage()
        {
            // The extra 2 bytes hold the main and sub order written before the body, giving 104
            // bytes for the two-record example.
            int m_bufSize = GetBufSize() + 2;
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            _recBuf.put((byte)3);
            _recBuf.put((byte)16);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer is ignored with no error; otherwise the two order bytes and then the
            // body are written into the given buffer.
            if (_recBuf == null) return;
            _recBuf.put((byte)3);
            _recBuf.put((byte)16);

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
        /// Expects the body only: the first four bytes are read as type, so order bytes from
        /// makeFullPackage must be consumed before this is called.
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
