/*
 * Carries a list of guild member structures as the message with main order 14 and sub order 104,
 * and converts it to bytes and back. The body is a short element count, followed by each element
 * written as an int length prefix and then that element's own bytes. Reading rebuilds the elements
 * one by one and uses each prefix to find where the next element starts. Both makeFullPackage
 * overloads add the two order bytes. makePackage and readPackage work on the body alone.
 */
using System;
using System.Collections.Generic;

namespace ZALSALIO.p014_GuildOp
{
    public class ZALSALIO_014_104_OnRefreshMember : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Created empty by the constructor. getMemberList returns this same list object, so
        /// changes made through it show up in the next size count and write.
        /// </summary>
        private List<Common.Common_GuildMemberInfo> memberList;

        public ZALSALIO_014_104_OnRefreshMember()
        {
            memberList = new List<Common.Common_GuildMemberInfo>();
        }

        public byte getMainOrder() { return 14; }
        public byte getSubOrder() { return 104; }
        public List<Common.Common_GuildMemberInfo> getMemberList() { return memberList; }
        public void addMemberList(Common.Common_GuildMemberInfo _memberList) { this.memberList.Add(_memberList); }

        /////////////////////////////////////////////////////////////////////
        //  Buf长度获取函数
        /////////////////////////////////////////////////////////////////////
        public int GetBufSize()
        {
            int nSize = 0;
            // For example, two members whose own sizes are 30 and 40 give 2 + (4 + 30) + (4 + 40)
            // = 80, and 82 for the full package.
            nSize += 2;//memberList的个数
            for (int i=0; i<memberList.Count; ++i)
            {
                nSize += 4 + memberList[i].GetBufSize();
            }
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
            // A count of zero or a negative count makes the loop run zero times, so the list is
            // left as it was.
            short nCount = _buf.getShort();
            for (int i = 0; i < nCount; ++i)
            {
                Common.Common_GuildMemberInfo addElement = new Common.Common_GuildMemberInfo();
                int nLen = _buf.getInt();
                int nLen2 = _buf.getCurPos();
                addElement.ReadUnzipBuf(_buf);
                // Moves to the end of this element's declared block before the next element's
                // prefix is read, even if the element reader used fewer or more bytes than
                // declared.
                _buf.setPosition(nLen2 + nLen);
                // Elements are appended to whatever the list already holds, so reading twice into
                // the same object leaves both sets of members in it.
                memberList.Add(addElement);
            }
        }
        /////////////////////////////////////////////////////////////////////
        //  写单个结构数据函数
        /////////////////////////////////////////////////////////////////////
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            // The count is cast to short, so a list longer than 32767 entries is written as a
            // different count than it really has.
            _buf.putShort((short)memberList.Count);
            for (int i = 0; i < memberList.Count; ++i)
            {
                // Each element's prefix is its own GetBufSize. That figure has to match what the
                // element's PutUnzipBuf writes, or the skip in ReadUnzipBuf lands wrongly.
                _buf.putInt(memberList[i].GetBufSize());
                memberList[i].PutUnzipBuf(_buf);
            }
        }

        /////////////////////////////////////////////////////////////////////
        //  打成整包函数,内部生成buf，第一次生成包时使用
        /////////////////////////////////////////////////////////////////////
        public byte[] makeFullPackage()
        {
            ALBasicProtocolPack.ALProtocolBuf buf;
            int nSize = GetBufSize() + 2; //主协议号，子协议号
            // The size is computed from the list at this moment, so the list must not change
            // between sizing and writing.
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
            // Null input returns with nothing written.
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
            // Body only: the count and the elements, without order bytes.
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
