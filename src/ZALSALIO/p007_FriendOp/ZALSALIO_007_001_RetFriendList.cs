/*
 * Describes a friend list reply (main order 7, sub order 1) made of friend entries. Each entry
 * holds an ID, name, icon number, online flag, logout time, state and time added. The outer list
 * writes a 16-bit count and then has each entry write its fields in a fixed order. Reading mirrors
 * that, creating one entry per count, and sizes add up entry by entry so the make methods can
 * allocate exactly. The entry type reports orders 0 and 0; in this file it is written only inside
 * the list body.
 */
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p007_FriendOp
{
    /// <summary>
    /// One friend entry. Its fields are written and read in a fixed order, and GetBufSize must
    /// count the same fields for the buffer sizes to come out right.
    /// </summary>
    public class ZALSALIO_007_001_Inner_FriendListItem : _IALProtocolStructure
    {
        private Int64 uid;
        private string name;
        private Int64 icon;
        private bool isOnline;
        private Int32 lastLogoutTime;
        private Int32 state;
        private Int32 addTime;

        public ZALSALIO_007_001_Inner_FriendListItem()
        {
            uid = 0;
            name = string.Empty;
            icon = 0;
            isOnline = false;
            lastLogoutTime = 0;
            state = 0;
            addTime = 0;
        }

        public byte getMainOrder()
        {
            // Zero main and sub order, so the entry's own makeFullPackage writes two zero bytes
            // before its fields.
            return 0;
        }

        public byte getSubOrder()
        {
            return 0;
        }


        //	uid
        public System.Int64 getUid()
        {
            return uid;
        }

        public void setUid(System.Int64 _uid)
        {
            uid = _uid;
        }

        //	用户名
        public string getName()
        {
            return name;
        }

        public void setName(string _name)
        {
            name = _name;
        }


        //	头像编号
        public System.Int64 getIcon()
        {
            return icon;
        }

        public void setIcon(System.Int64 _icon)
        {
            icon = _icon;
        }

        //	是否在线
        public bool getIsOnline()
        {
            return isOnline;
        }

        public void setIsOnline(bool _isOnline)
        {
            isOnline = _isOnline;
        }


        //	离线时间
        public System.Int32 getLastLogoutTime()
        {
            return lastLogoutTime;
        }

        public void setLastLogoutTime(System.Int32 _lastLogoutTime)
        {
            lastLogoutTime = _lastLogoutTime;
        }

        //	0正常 1拉黑 2死神关注 3删除好友 4死神关注过期(空)
        public System.Int32 getState()
        {
            return state;
        }

        public void setState(System.Int32 _state)
        {
            state = _state;
        }

        //	加为好友时间
        public System.Int32 getAddTime()
        {
            return addTime;
        }

        public void setAddTime(System.Int32 _addTime)
        {
            addTime = _addTime;
        }


        //-----------------------------------
        // 获取协议组装后的字节数组大小
        //-----------------------------------
        public int GetBufSize()
        {
            int bufSize = 0;

            // The fixed fields take 8 (uid) + 8 (icon) + 1 (online flag) + 4 + 4 + 4 = 29 bytes;
            // the name adds whatever ALProtocolCommon.GetStringBufSize reports for it.
            bufSize += 8;
            bufSize += ALProtocolCommon.GetStringBufSize(name);
            bufSize += 8;
            bufSize += 1;
            bufSize += 4;
            bufSize += 4;
            bufSize += 4;

            return bufSize;

        }

        public int GetFullPackBufSize()
        {
            // Same sum as GetBufSize with 2 more for the order bytes, so 31 plus the name size.
            int bufSize = 2;

            bufSize += 8;
            bufSize += ALProtocolCommon.GetStringBufSize(name);
            bufSize += 8;
            bufSize += 1;
            bufSize += 4;
            bufSize += 4;
            bufSize += 4;

            return bufSize;

        }

        //--------------------------------------------------
        // 从协议缓冲中读取“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            uid = _buf.getLong();
            name = _buf.getString();
            icon = _buf.getLong();
            // Any non-zero byte counts as online; PutUnzipBuf only ever writes 1 or 0.
            isOnline = (int)_buf.get() != 0 ? true : false;
            lastLogoutTime = _buf.getInt();
            state = _buf.getInt();
            addTime = _buf.getInt();
        }

        //--------------------------------------------------
        // 从协议缓冲中写入“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // This field order must match ReadUnzipBuf exactly: uid, name, icon, online byte,
            // logout time, state, add time. Swapping two fields would shift every later field for
            // the reader.
            _buf.putLong(uid);
            _buf.putString(name);
            _buf.putLong(icon);
            _buf.put(isOnline ? (byte)1 : (byte)0);
            _buf.putInt(lastLogoutTime);
            _buf.putInt(state);
            _buf.putInt(addTime);
        }

        //------------------------------------------------------------------
        // 创建完整的二进制数据包（包括：主协议号、副协议号、AL头信息、协议主体）
        //------------------------------------------------------------------
        public byte[] makeFullPackage()
        {
            // Allocates the body plus two bytes for the zero order bytes written first.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);

            buf.put(this.getMainOrder());
            buf.put(this.getSubOrder());

            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        //------------------------------
        // 创建完整的二进制数据包
        //------------------------------
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer returns without writing anything.
            if (_recBuf == null)
            {
                return;
            }

            _recBuf.put(this.getMainOrder());
            _recBuf.put(this.getSubOrder());

            PutUnzipBuf(_recBuf);
        }

        //--------------------------------------------
        // 创建二进制数据包（只包括协议主体的数据包，调试用）
        //--------------------------------------------
        public byte[] makePackage()
        {
            int bufSize = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);

            PutUnzipBuf(buf);

            return buf.getBuf();

        }


        //--------------
        // 解析数据包
        //--------------
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }

    public class ZALSALIO_007_001_RetFriendList : _IALProtocolStructure
    {
        /// <summary>
        /// Entries in wire order; the count written ahead of them comes from this list's Count.
        /// </summary>
        private List<ZALSALIO_007_001_Inner_FriendListItem> friendList;

        public ZALSALIO_007_001_RetFriendList()
        {
            friendList = new List<ZALSALIO_007_001_Inner_FriendListItem>();
        }

        public byte getMainOrder()
        {
            return 7;
        }

        public byte getSubOrder()
        {
            return 1;
        }


        //	列表
        public List<ZALSALIO_007_001_Inner_FriendListItem> getFriendList()
        {
            // Returns the live list, so entries added through it are included in later sizing and
            // writing.
            return friendList;
        }

        public void addFriendList(ZALSALIO_007_001_Inner_FriendListItem _friendList)
        {
            friendList.Add(_friendList);
        }


        //-----------------------------------
        // 获取协议组装后的字节数组大小
        //-----------------------------------
        public int GetBufSize()
        {
            int bufSize = 0;

            // 2 bytes for the count, then each entry's own size. For example, two entries whose
            // names size to 5 and 7 bytes give 2 + 34 + 36 = 72.
            bufSize += 2;
            for (int k = 0; k < friendList.Count; k++)
            {
                bufSize += friendList[k].GetBufSize();
            }

            return bufSize;

        }

        public int GetFullPackBufSize()
        {
            // Adds 2 for the order bytes on top of the body, giving 74 for that example.
            int bufSize = 2;

            bufSize += 2;
            for (int k = 0; k < friendList.Count; k++)
            {
                bufSize += friendList[k].GetBufSize();
            }

            return bufSize;

        }

        //--------------------------------------------------
        // 从协议缓冲中读取“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // A count of zero or less yields no entries. Each new entry reads its fields from the
            // shared buffer position, so entries follow one another back to back.
            short friendListCount = _buf.getShort();
            for (short i = 0; i < friendListCount; i++)
            {
                ZALSALIO_007_001_Inner_FriendListItem friendList = new ZALSALIO_007_001_Inner_FriendListItem();

                friendList.ReadUnzipBuf(_buf);
                // Appends to the existing list, so an instance that is read again keeps entries
                // from the earlier read.
                this.friendList.Add(friendList);
            }

        }

        //--------------------------------------------------
        // 从协议缓冲中写入“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The count is narrowed to short, so the format holds at most 32767 friends.
            _buf.putShort((short)friendList.Count);
            for (int i = 0; i < friendList.Count; i++)
            {
                friendList[i].PutUnzipBuf(_buf);
            }

        }

        //------------------------------------------------------------------
        // 创建完整的二进制数据包（包括：主协议号、副协议号、AL头信息、协议主体）
        //------------------------------------------------------------------
        public byte[] makeFullPackage()
        {
            // The two order bytes (7 and 1) come before the body, hence the + 2.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);

            buf.put(this.getMainOrder());
            buf.put(this.getSubOrder());

            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        //------------------------------
        // 创建完整的二进制数据包
        //------------------------------
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Ignores a null buffer.
            if (_recBuf == null)
            {
                return;
            }

            _recBuf.put(this.getMainOrder());
            _recBuf.put(this.getSubOrder());

            PutUnzipBuf(_recBuf);
        }

        //--------------------------------------------
        // 创建二进制数据包（只包括协议主体的数据包，调试用）
        //--------------------------------------------
        public byte[] makePackage()
        {
            int bufSize = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);

            PutUnzipBuf(buf);

            return buf.getBuf();

        }


        //--------------
        // 解析数据包
        //--------------
        public void readPackage(byte[] _buf)
        {
            // Parses the body only; the array must not start with the order bytes that
            // makeFullPackage writes.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
