/*
 * Carries a list of arena info structures as the message with main order 15 and sub order 1, and
 * converts it to bytes and back. The body starts with a short element count. Each element follows
 * as an int length prefix and then the element's own bytes. Reading rebuilds each element and
 * seeks past its declared block before the next. Both makeFullPackage overloads prefix the two
 * order bytes and allocate from GetBufSize. makePackage and readPackage handle the body only.
 */
using System;
using System.Collections.Generic;

namespace ZALSALIO.p015_EquitableArenaOp
{
    public class ZALSALIO_015_001_RetQueryEquitableArenaInfo : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Empty after construction. The getter hands out this same list, so changes made through
        /// it reach the next size count and write.
        /// </summary>
        private List<Common.Common_EquitableArenaInfo> equitableArenaList;

        public ZALSALIO_015_001_RetQueryEquitableArenaInfo()
        {
            equitableArenaList = new List<Common.Common_EquitableArenaInfo>();
        }

        public byte getMainOrder() { return 15; }
        public byte getSubOrder() { return 1; }
        public List<Common.Common_EquitableArenaInfo> getEquitableArenaList() { return equitableArenaList; }
        public void addEquitableArenaList(Common.Common_EquitableArenaInfo _equitableArenaList) { this.equitableArenaList.Add(_equitableArenaList); }

        /////////////////////////////////////////////////////////////////////
        //  Buf长度获取函数
        /////////////////////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int nSize = 0;
            // Counts 2 bytes for the entry count and a flat 30 per entry, without asking each
            // entry for its size. For example, 3 entries give 2 + 90 = 92 here and 94 from
            // GetFullPackBufSize.
            nSize += 2 + equitableArenaList.Count * 30;
            return (nSize);
        }

        /////////////////////////////////////////////////////////////////////
        //  Buf长度获取函数（包括生成整包的协议头大小）
        /////////////////////////////////////////////////////////////////////
        public int GetFullPackBufSize()
        {
            int nSize = GetBufSize();
            nSize += 2; //主协议号，子协议号
            return (nSize);
        }

        /////////////////////////////////////////////////////////////////////
        //  读单个结构数据函数    
        /////////////////////////////////////////////////////////////////////
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // A zero or negative count leaves the loop unrun and the list untouched.
            short readCount = _buf.getShort();
            for (short i = 0; i < readCount; ++i)
            {
                Common.Common_EquitableArenaInfo addElement = new Common.Common_EquitableArenaInfo();
                int nLen = _buf.getInt();
                int nLen2 = _buf.getCurPos();
                addElement.ReadUnzipBuf(_buf);
                // Seeks to the end of each entry's declared block so the next prefix is read at
                // the right spot, whatever the entry reader consumed.
                _buf.setPosition(nLen2 + nLen);
                // New entries are appended to what the list already holds. A second read into the
                // same object adds to the earlier entries.
                equitableArenaList.Add(addElement);
            }
        }
        /////////////////////////////////////////////////////////////////////
        //  写单个结构数据函数
        /////////////////////////////////////////////////////////////////////
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The cast to short means a list longer than 32767 entries is written with a different
            // count than it really has.
            _buf.putShort((short)this.equitableArenaList.Count);
            for (int i = 0; i < equitableArenaList.Count; ++i)
            {
                // Each prefix is the entry's own GetBufSize. This is what the reader uses to find
                // the next entry.
                _buf.putInt(equitableArenaList[i].GetBufSize());
                equitableArenaList[i].PutUnzipBuf(_buf);
            }
        }

        /////////////////////////////////////////////////////////////////////
        //  打成整包函数,内部生成buf，第一次生成包时使用
        /////////////////////////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            ALBasicProtocolPack.ALProtocolBuf buf;
            // The allocation uses the GetBufSize figure described above, plus the two order bytes.
            int nSize = GetBufSize() + 2; //主协议号，子协议号
            buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /////////////////////////////////////////////////////////////////////
        //  打成整包函数,不生成buf，使用一个协议生成多个包时使用
        /////////////////////////////////////////////////////////////////////
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // Null input is ignored and nothing is written.
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }

        /////////////////////////////////////////////////////////////////////
        //  打成包函数,单个协议结构不含协议头，要加协议头时调用makeFullPackage ()
        /////////////////////////////////////////////////////////////////////
        public byte[] makePackage()
        {
            ALBasicProtocolPack.ALProtocolBuf buf;
            int nSize = GetBufSize();
            // Body only: the count and the entries.
            buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /////////////////////////////////////////////////////////////////////
        //  解包函数,单个协议结构不含协议头
        /////////////////////////////////////////////////////////////////////
        public void readPackage(byte[] _buf)
        {
            // The array must start with the short count, not with the two order bytes.
            ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
