/*
 * Defines the wire messages for main order 7, the friend operations: replies that carry a result
 * code, and notices about friend, pending-application and recommended entries. Each class keeps
 * its fields behind getters and setters and follows one pattern. PutUnzipBuf writes the fields in
 * a fixed order, ReadUnzipBuf reads them back in that same order, and GetBufSize gives the body
 * length used to allocate buffers. makePackage produces the body alone, while makeFullPackage puts
 * the main and sub order bytes in front of it. A reader must therefore consume those two bytes
 * before calling readPackage. The number in each class comment joins main order 7 with the sub
 * order, so 7030 is main 7, sub 30.
 */
using System;
using ALBasicProtocolPack;

#pragma warning disable 0414,0169,0649

namespace ZALSALIO.p007_FriendOp
{
    //7007 删除推荐列表中的一个对象
    public class ZALSALIO_007_007_RetDeleteRecommend : _IALProtocolStructure
    {
        /// <summary>
        /// errCode is the whole payload of this reply. The constructor sets it to zero, and the
        /// class only carries the int without giving its values any meaning.
        /// </summary>
        private int errCode;
        public ZALSALIO_007_007_RetDeleteRecommend()
        {
            errCode = 0;
        }
        /// <summary>
        /// Main order 7 is the same for every class here. Together with getSubOrder it forms the
        /// two-byte header that makeFullPackage writes before the body.
        /// </summary>
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            return 7;
        }
        public int getErrCode()
        {
            return errCode;
        }
        public void setErrCode(int _errCode)
        {
            errCode = _errCode;
        }
        /// <summary>
        /// Body length in bytes, which is 4 for the single int errCode. It must grow whenever a
        /// field is added to PutUnzipBuf, or the buffer allocated from it will be too small for
        /// what gets written.
        /// </summary>
        public int GetBufSize()
        {
            int size = 0;
            size += 4;
            return size;
        }
        /// <summary>
        /// The 4-byte body plus the 2 order bytes gives 6. This matches what makeFullPackage
        /// allocates as GetBufSize() + 2.
        /// </summary>
        public int GetFullPackBufSize()
        {
            int size = 0;
            size += 6;
            return size;
        }
        /// <summary>
        /// Decoding starts at the buffer's current position, so the main and sub order bytes must
        /// already have been read past.
        /// </summary>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            errCode = _buf.getInt();
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(errCode);
        }
        /// <summary>
        /// Allocates exactly header plus body, then writes main order, sub order and body in that
        /// order and returns the bytes. For this class that is 2 + 4 = 6 bytes: 7, 7, then errCode.
        /// </summary>
        public byte[] makeFullPackage()
        {
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        /// <summary>
        /// Appends header and body to a buffer the caller owns, so several messages can go into one
        /// buffer. A null buffer is silently ignored: nothing is written and no error reaches the
        /// caller.
        /// </summary>
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        /// <summary>
        /// Writes the body without the order bytes. The matching reader is readPackage, which also
        /// expects no header.
        /// </summary>
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            // Wraps the raw bytes in a new ALProtocolBuf and decodes from its start. The array
            // must therefore begin with errCode, not with the order bytes.
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
    //7008 删除好友
    public class ZALSALIO_007_008_RetDeleteFriend : _IALProtocolStructure
    {
        /// <summary>
        /// Carries only the result code of a friend deletion and has the same 4-byte body as the
        /// 7007 reply.
        /// </summary>
        private int errCode;
        public ZALSALIO_007_008_RetDeleteFriend()
        {
            errCode = 0;
        }
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            // Sub order 8 is the only byte that separates this 6-byte package from the 7007 reply,
            // whose body is identical.
            return 8;
        }
        public int getErrCode()
        {
            return errCode;
        }
        public void setErrCode(int _errCode)
        {
            errCode = _errCode;
        }
        public int GetBufSize()
        {
            int size = 0;
            size += 4;
            return size;
        }
        public int GetFullPackBufSize()
        {
            int size = 0;
            size += 6;
            return size;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            errCode = _buf.getInt();
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(errCode);
        }
        public byte[] makeFullPackage()
        {
            // The result is 6 bytes: 7, 8, then the four bytes of errCode.
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // With a null buffer the method returns before writing anything, so neither header nor
            // body is emitted.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            // Expects only the 4-byte body. Passing a full package would read the two order bytes
            // as the start of errCode.
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
    //7009 搜索好友并发出加好友请求。
    public class ZALSALIO_007_009_RetSearchAndApplyForFriend : _IALProtocolStructure
    {
        private int errCode;
        /// <summary>
        /// Name returned with the search-and-apply reply. It starts as String.Empty so that sizing
        /// and writing work on a freshly built reply.
        /// </summary>
        private string playerName;
        public ZALSALIO_007_009_RetSearchAndApplyForFriend()
        {
            errCode = 0;
            playerName = String.Empty;
        }
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            return 9;
        }
        public int getErrCode()
        {
            return errCode;
        }
        public void setErrCode(int _errCode)
        {
            errCode = _errCode;
        }
        public string getPlayerName()
        {
            return playerName;
        }
        public void setPlayerName(string _playerName)
        {
            playerName = _playerName;
        }
        /// <summary>
        /// 4 bytes for errCode plus whatever GetStringBufSize reports for playerName. The result
        /// depends on the current name, so it is correct only for the value set at the time of the
        /// call.
        /// </summary>
        public int GetBufSize()
        {
            int size = 0;
            size += 4;
            size += ALProtocolCommon.GetStringBufSize(playerName);
            return size;
        }
        public int GetFullPackBufSize()
        {
            int size = 0;
            // Same as GetBufSize plus the 2 order bytes, so the fixed part is 6 instead of 4.
            size += 6;
            size += ALProtocolCommon.GetStringBufSize(playerName);
            return size;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // errCode comes first and then the string, mirroring PutUnzipBuf. Swapping the two
            // would misread the int as part of the string.
            errCode = _buf.getInt();
            playerName = _buf.getString();
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(errCode);
            _buf.putString(playerName);
        }
        public byte[] makeFullPackage()
        {
            // Sizing and writing both happen in this call, so the allocation always matches the
            // playerName that PutUnzipBuf then writes.
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null)
            {
                return;
            }
            // The header bytes 7 and 9 go into the caller's buffer directly before the body.
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            // The byte array must start with errCode, with the order bytes 7 and 9 already
            // removed.
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
    //7030 收到别人发来的好友申请。
    public class ZALSALIO_007_030_OnAddNewFriend : _IALProtocolStructure
    {
        private long uid;//玩家角色ID
        private string name;//角色名称
        private long icon;//玩家角色图标类型
        private bool isOnline;//在线状态
        private int lastLogoutTime;//离开时间
        private int state;//玩家当前活动状态，枚举 
        private int addTime;//加为好友的时间
        public ZALSALIO_007_030_OnAddNewFriend()
        {
            // The defaults give zero ids, an empty name and offline, so an unset message still
            // serialises with the fixed 29 bytes plus an empty string.
            uid = 0;
            name = String.Empty;
            icon = 0;
            isOnline = false;
            lastLogoutTime = 0;
            state = 0;
            addTime = 0;
        }
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            return 30;
        }
        public long getUid()
        {
            return uid;
        }
        public void setUid(long _uid)
        {
            uid = _uid;
        }
        public string getName()
        {
            return name;
        }
        public void setName(string _name)
        {
            name = _name;
        }
        public long getIcon()
        {
            return icon;
        }
        public void setIcon(long _icon)
        {
            icon = _icon;
        }
        public bool getIsOnline()
        {
            return isOnline;
        }
        public void setIsOnline(bool _isOnline)
        {
            isOnline = _isOnline;
        }
        public int getLastLogoutTime()
        {
            return lastLogoutTime;
        }
        public void setLastLogoutTime(int _lastLogoutTime)
        {
            lastLogoutTime = _lastLogoutTime;
        }
        public int getState()
        {
            return state;
        }
        public void setState(int _state)
        {
            state = _state;
        }
        public int getAddTime()
        {
            return addTime;
        }
        public void setAddTime(int _addTime)
        {
            addTime = _addTime;
        }
        public int GetBufSize()
        {
            int size = 0;
            // 29 is uid 8 + icon 8 + the isOnline byte 1 + lastLogoutTime, state and addTime at 4
            // each. The name's size is added separately because it varies.
            size += 29;
            size += ALProtocolCommon.GetStringBufSize(name);
            return size;
        }
        public int GetFullPackBufSize()
        {
            int size = 0;
            // 31 is the fixed 29 bytes plus the 2 order bytes.
            size += 31;
            size += ALProtocolCommon.GetStringBufSize(name);
            return size;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // On the wire the name sits between uid and icon, not at the end. Reading must follow
            // PutUnzipBuf field by field, or every value after the string shifts.
            uid = _buf.getLong();
            name = _buf.getString();
            icon = _buf.getLong();
            // Any nonzero byte reads as true, while PutUnzipBuf writes only 0 or 1.
            isOnline = (_buf.get() == 0 ? false : true);
            lastLogoutTime = _buf.getInt();
            state = _buf.getInt();
            addTime = _buf.getInt();
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(uid);
            _buf.putString(name);
            _buf.putLong(icon);
            // The boolean goes out as one byte, 1 for true and 0 for false, which is why it counts
            // as 1 in the fixed 29.
            _buf.put((byte)(isOnline == false ? 0 : 1));
            _buf.putInt(lastLogoutTime);
            _buf.putInt(state);
            _buf.putInt(addTime);
        }
        public byte[] makeFullPackage()
        {
            // For a name whose GetStringBufSize is n, the array holds 2 + 29 + n bytes.
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer ends the call before the header, so nothing partial is left in any
            // buffer.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
    //7031 收到待申请好友列表的新对象。（我向其发出的申请）
    public class ZALSALIO_007_031_OnAddNewApp : _IALProtocolStructure
    {
        /// <summary>
        /// Unlike 7030 there is no online flag, logout time or state here: only uid, name, icon and
        /// addTime.
        /// </summary>
        private long uid;
        private string name;
        private long icon;
        private int addTime;//加为好友的时间
        public ZALSALIO_007_031_OnAddNewApp()
        {
            uid = 0;
            name = String.Empty;
            icon = 0;
            addTime = 0;
        }
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            return 31;
        }
        public long getUid()
        {
            return uid;
        }
        public void setUid(long _uid)
        {
            uid = _uid;
        }
        public string getName()
        {
            return name;
        }
        public void setName(string _name)
        {
            name = _name;
        }
        public long getIcon()
        {
            return icon;
        }
        public void setIcon(long _icon)
        {
            icon = _icon;
        }
        public int getAddTime()
        {
            return addTime;
        }
        public void setAddTime(int _addTime)
        {
            addTime = _addTime;
        }
        public int GetBufSize()
        {
            int size = 0;
            // 20 is uid 8 + icon 8 + addTime 4, with the name's variable size added on top.
            size += 20;
            size += ALProtocolCommon.GetStringBufSize(name);
            return size;
        }
        public int GetFullPackBufSize()
        {
            int size = 0;
            // 22 is the 20 fixed bytes plus the 2 order bytes.
            size += 22;
            size += ALProtocolCommon.GetStringBufSize(name);
            return size;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The layout is uid, name, icon, addTime. A 7030 body read here would take its
            // isOnline byte as the start of addTime.
            uid = _buf.getLong();
            name = _buf.getString();
            icon = _buf.getLong();
            addTime = _buf.getInt();
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(uid);
            _buf.putString(name);
            _buf.putLong(icon);
            _buf.putInt(addTime);
        }
        public byte[] makeFullPackage()
        {
            // The header written here is 7 and 31. The body layout is the same as 7032's, so only
            // this sub order byte distinguishes the two.
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            // Decoding starts at uid, so the array must not include the order bytes.
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
    //7032 收到新的推荐好友。
    public class ZALSALIO_007_032_OnAddNewRecommend : _IALProtocolStructure
    {
        /// <summary>
        /// Fields and wire layout match 7031 exactly; getSubOrder returning 32 instead of 31 is the
        /// only difference.
        /// </summary>
        private long uid;
        private string name;
        private long icon;
        private int addTime;//加为好友的时间
        public ZALSALIO_007_032_OnAddNewRecommend()
        {
            uid = 0;
            name = String.Empty;
            icon = 0;
            addTime = 0;
        }
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            return 32;
        }
        public long getUid()
        {
            return uid;
        }
        public void setUid(long _uid)
        {
            uid = _uid;
        }
        public string getName()
        {
            return name;
        }
        public void setName(string _name)
        {
            name = _name;
        }
        public long getIcon()
        {
            return icon;
        }
        public void setIcon(long _icon)
        {
            icon = _icon;
        }
        public int getAddTime()
        {
            return addTime;
        }
        public void setAddTime(int _addTime)
        {
            addTime = _addTime;
        }
        public int GetBufSize()
        {
            int size = 0;
            // The same 20 fixed bytes as 7031: two longs and one int, with the name added
            // separately.
            size += 20;
            size += ALProtocolCommon.GetStringBufSize(name);
            return size;
        }
        public int GetFullPackBufSize()
        {
            int size = 0;
            size += 22;
            size += ALProtocolCommon.GetStringBufSize(name);
            return size;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // Reads in PutUnzipBuf's order, with the string between the two longs.
            uid = _buf.getLong();
            name = _buf.getString();
            icon = _buf.getLong();
            addTime = _buf.getInt();
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(uid);
            _buf.putString(name);
            _buf.putLong(icon);
            _buf.putInt(addTime);
        }
        public byte[] makeFullPackage()
        {
            // For an empty-name entry the array is 2 + 20 + the size GetStringBufSize reports for
            // String.Empty.
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // With a null buffer the method returns before writing the 7 and 32 header.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
    //7033 好友是玩家，玩家删除好友时，通知玩家“好友是玩家”的对象移除好友。
    public class ZALSALIO_007_033_OnRemoveOneFriend : _IALProtocolStructure
    {
        /// <summary>
        /// The uid is the whole body, one long, for the friend entry being removed.
        /// </summary>
        private long uid;
        public ZALSALIO_007_033_OnRemoveOneFriend()
        {
            uid = 0;
        }
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            return 33;
        }
        public long getUid()
        {
            return uid;
        }
        public void setUid(long _uid)
        {
            uid = _uid;
        }
        public int GetBufSize()
        {
            int size = 0;
            // 8 bytes for the single long uid.
            size += 8;
            return size;
        }
        public int GetFullPackBufSize()
        {
            int size = 0;
            // 10 is the 8-byte body plus the 2 order bytes.
            size += 10;
            return size;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            uid = _buf.getLong();
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(uid);
        }
        public byte[] makeFullPackage()
        {
            // Produces 10 bytes: 7, 33, then the uid.
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            // Expects exactly the 8-byte body, without the 7 and 33 header.
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
    //7034 好友不是玩家，玩家删除好友时，通知玩家对象移除好友。
    public class ZALSALIO_007_034_OnRemoveOneApp : _IALProtocolStructure
    {
        /// <summary>
        /// Same single-long body as 7033 and 7035. Sub order 34 is the only thing that sets this
        /// removal apart.
        /// </summary>
        private long uid;
        public ZALSALIO_007_034_OnRemoveOneApp()
        {
            uid = 0;
        }
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            return 34;
        }
        public long getUid()
        {
            return uid;
        }
        public void setUid(long _uid)
        {
            uid = _uid;
        }
        public int GetBufSize()
        {
            int size = 0;
            size += 8;
            return size;
        }
        public int GetFullPackBufSize()
        {
            int size = 0;
            size += 10;
            return size;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // Reads the one long from the current position, so the header must already be
            // consumed.
            uid = _buf.getLong();
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(uid);
        }
        public byte[] makeFullPackage()
        {
            // 10 bytes in total: 7, 34 and the 8-byte uid.
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
    //7035 玩家删除好友列表时，通知玩家对象移除推荐好友。
    public class ZALSALIO_007_035_OnRemoveOneRecommend : _IALProtocolStructure
    {
        /// <summary>
        /// A single uid again. The 7035 header tells the receiver that this removal is of a
        /// recommended entry.
        /// </summary>
        private long uid;
        public ZALSALIO_007_035_OnRemoveOneRecommend()
        {
            uid = 0;
        }
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            return 35;
        }
        public long getUid()
        {
            return uid;
        }
        public void setUid(long _uid)
        {
            uid = _uid;
        }
        public int GetBufSize()
        {
            int size = 0;
            size += 8;
            return size;
        }
        public int GetFullPackBufSize()
        {
            int size = 0;
            size += 10;
            // 10 is the 8-byte uid plus the 2 order bytes.
            return size;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            uid = _buf.getLong();
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(uid);
        }
        public byte[] makeFullPackage()
        {
            // The layout is 7, 35, uid, so the output matches 7033 and 7034 except for the second
            // byte.
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            // A full package passed here would read the 7 and 35 order bytes as the top of the
            // uid.
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
    //7036 好友的在线状态改变
    public class ZALSALIO_007_036_OnFriendOnlineStateChanged : _IALProtocolStructure
    {
        /// <summary>
        /// fuid identifies the friend whose online state changed.
        /// </summary>
        private long fuid;
        private bool isOnline;//在线状态
        public ZALSALIO_007_036_OnFriendOnlineStateChanged()
        {
            fuid = 0;
            isOnline = false;
        }
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            return 36;
        }
        public long getFuid()
        {
            return fuid;
        }
        public void setFuid(long _fuid)
        {
            fuid = _fuid;
        }
        public bool getIsOnline()
        {
            return isOnline;
        }
        public void setIsOnline(bool _isOnline)
        {
            isOnline = _isOnline;
        }
        public int GetBufSize()
        {
            int size = 0;
            // 9 is fuid 8 + the one-byte isOnline flag.
            size += 9;
            return size;
        }
        public int GetFullPackBufSize()
        {
            int size = 0;
            size += 11;
            return size;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            fuid = _buf.getLong();
            // Nonzero means online, so any byte other than 0 decodes as true.
            isOnline = (_buf.get() == 0 ? false : true);
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(fuid);
            // Written as exactly 1 or 0, which keeps the body at 9 bytes.
            _buf.put((byte)(isOnline == false ? 0 : 1));
        }
        public byte[] makeFullPackage()
        {
            // Produces 11 bytes: 7, 36, fuid and the flag byte.
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
    //7037 好友的活动状态改变。
    public class ZALSALIO_007_037_OnFriendPlayerStateChanged : _IALProtocolStructure
    {
        private long fuid;
        /// <summary>
        /// newState is carried as a plain int with no range check, so any value round-trips
        /// unchanged.
        /// </summary>
        private int newState;//玩家当前活动状态，枚举
        public ZALSALIO_007_037_OnFriendPlayerStateChanged()
        {
            fuid = 0;
            newState = 0;
        }
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            return 37;
        }
        public long getFuid()
        {
            return fuid;
        }
        public void setFuid(long _fuid)
        {
            fuid = _fuid;
        }
        public int getNewState()
        {
            return newState;
        }
        public void setNewState(int _newState)
        {
            newState = _newState;
        }
        public int GetBufSize()
        {
            int size = 0;
            // 12 is fuid 8 + newState 4.
            size += 12;
            return size;
        }
        public int GetFullPackBufSize()
        {
            int size = 0;
            size += 14;
            return size;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            fuid = _buf.getLong();
            // fuid precedes newState on the wire, mirroring PutUnzipBuf.
            newState = _buf.getInt();
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(fuid);
            _buf.putInt(newState);
        }
        public byte[] makeFullPackage()
        {
            // Produces 14 bytes: 7, 37, fuid and newState.
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
    //7038 好友玩家或应用，改变了名字。
    public class ZALSALIO_007_038_OnFriendNameChanged : _IALProtocolStructure
    {
        private long fuid;
        /// <summary>
        /// The new display name, String.Empty by default.
        /// </summary>
        private string newName;
        public ZALSALIO_007_038_OnFriendNameChanged()
        {
            fuid = 0;
            newName = String.Empty;
        }
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            return 38;
        }
        public long getFuid()
        {
            return fuid;
        }
        public void setFuid(long _fuid)
        {
            fuid = _fuid;
        }
        public string getNewName()
        {
            return newName;
        }
        public void setNewName(string _newName)
        {
            newName = _newName;
        }
        public int GetBufSize()
        {
            int size = 0;
            // 8 for fuid plus the variable size of newName, which makes this the only change
            // notice whose body length varies.
            size += 8;
            size += ALProtocolCommon.GetStringBufSize(newName);
            return size;
        }
        public int GetFullPackBufSize()
        {
            int size = 0;
            // 10 is fuid 8 plus the 2 order bytes; the name's size is added on top.
            size += 10;
            size += ALProtocolCommon.GetStringBufSize(newName);
            return size;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            fuid = _buf.getLong();
            // The string is last, so the fixed-size fuid can be read before the variable part.
            newName = _buf.getString();
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(fuid);
            _buf.putString(newName);
        }
        public byte[] makeFullPackage()
        {
            // Sized from the current newName, so a longer name grows the array in the same call
            // that writes it.
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
    //7039 好友玩家，改变了图标。
    public class ZALSALIO_007_039_OnFriendIconChanged : _IALProtocolStructure
    {
        private long fuid;
        private long newIcon;//玩家角色图标类型
        public ZALSALIO_007_039_OnFriendIconChanged()
        {
            fuid = 0;
            newIcon = 0;
        }
        public byte getMainOrder()
        {
            return 7;
        }
        public byte getSubOrder()
        {
            return 39;
        }
        public long getFuid()
        {
            return fuid;
        }
        public void setFuid(long _fuid)
        {
            fuid = _fuid;
        }
        public long getNewIcon()
        {
            return newIcon;
        }
        public void setNewIcon(long _newIcon)
        {
            newIcon = _newIcon;
        }
        public int GetBufSize()
        {
            int size = 0;
            // 16 for two longs, fuid and newIcon.
            size += 16;
            return size;
        }
        public int GetFullPackBufSize()
        {
            int size = 0;
            size += 18;
            // 18 is the 16-byte body plus the 2 order bytes.
            return size;
        }
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // Both fields are longs. Swapping the order here or in PutUnzipBuf would silently
            // exchange friend id and icon rather than fail.
            fuid = _buf.getLong();
            newIcon = _buf.getLong();
        }
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(fuid);
            _buf.putLong(newIcon);
        }
        public byte[] makeFullPackage()
        {
            // Produces 18 bytes: 7, 39, fuid, then newIcon.
            int size = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(getMainOrder());
            buf.put(getSubOrder());
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(getMainOrder());
            _recBuf.put(getSubOrder());
            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int size = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }
        public void readPackage(byte[] _buf)
        {
            // The array must hold just the 16-byte body, starting with fuid.
            ALProtocolBuf b = new ALProtocolBuf(_buf);
            ReadUnzipBuf(b);
        }
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
