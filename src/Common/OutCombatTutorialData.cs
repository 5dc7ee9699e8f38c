/*
 * Writes and reads a list of 64-bit ids with ALProtocolBuf as a 2-byte count followed by 8 bytes
 * per id. makePackage and PutUnzipBuf write only that body. makeFullPackage writes two zero header
 * bytes first, matching getMainOrder and getSubOrder. readPackage and ReadUnzipBuf read the body
 * only and append what they read to the list.
 */
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace Common
{
    public class OutCombatTutorialData : _IALProtocolStructure
    {
        private List<long> finishList;
        public OutCombatTutorialData()
        {
            finishList = new List<long>();
        }

        public byte getMainOrder()
        {
            return 0;
        }
        public byte getSubOrder()
        {
            return 0;
        }
        public List<long> getFinishList()
        {
            return finishList;
        }
        public void addFinishList(long _finishList)
        {
            finishList.Add(_finishList);
        }

        public int GetBufSize()
        {
            int allocate = 0;
            // The size is 2 bytes for the short count plus 8 per long, so 3 ids need 26 bytes.
            allocate += 2 + finishList.Count * 8;
            return allocate;
        }
        public int GetFullPackBufSize()
        {
            int allocate = 0;
            // The full package adds the 2 header bytes to the body size, so 3 ids need 28 bytes.
            allocate = 2;
            allocate += 2 + finishList.Count * 8;
            return allocate;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The count is read as a short and items are appended without clearing, so reading
            // into an object that already holds ids adds to them.
            short length = _buf.getShort();
            for (int i = 0; i < length; i++)
            {
                long item = 0;
                item = _buf.getLong();
                finishList.Add(item);
            }
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The count is cast to short to match the getShort in ReadUnzipBuf.
            _buf.putShort((short)finishList.Count);
            for (int i = 0; i < finishList.Count; i++)
            {
                _buf.putLong(finishList[i]);
            }
        }
        public byte[] makeFullPackage()
        {
            // GetBufSize plus 2 equals GetFullPackBufSize, which makes room for the two header
            // bytes written next.
            int allocateLength = GetBufSize() + 2;
            ALProtocolBuf protocolBuf = ALProtocolBuf.allocate(allocateLength);

            protocolBuf.put(0);
            protocolBuf.put(0);
            PutUnzipBuf(protocolBuf);

            return protocolBuf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Given a null buffer, nothing is written and no error is raised.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(0);
            _recBuf.put(0);
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int allocateLength = GetBufSize();
            ALProtocolBuf protocolBuf = ALProtocolBuf.allocate(allocateLength);
            PutUnzipBuf(protocolBuf);
            return protocolBuf.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf protocolBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(protocolBuf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }

}
