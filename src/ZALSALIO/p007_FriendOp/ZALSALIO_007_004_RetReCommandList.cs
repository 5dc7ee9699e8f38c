/*
 * Describes a recommendation list reply (main order 7, sub order 4): a 16-bit count followed by
 * that many entries. Each entry has a user ID, name, icon number and time field. The list walks
 * its entries for sizing, writing and reading, and each entry handles its own fields in a fixed
 * order. The make methods allocate from the computed size; full packages put the two order bytes
 * first, while readPackage takes a body without them.
 */
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p007_FriendOp
{
    /// <summary>
    /// One recommended user. Fields go on the wire as uid, name, icon, addTime, and ReadUnzipBuf
    /// reads them in that same order.
    /// </summary>
    public class ZALSALIO_007_004_Inner_RetReCommandItem : _IALProtocolStructure
    {
        private Int64 uid;
        private string name;
        private Int64 icon;
        private Int32 addTime;

        public ZALSALIO_007_004_Inner_RetReCommandItem()
        {
            uid = 0;
            name = string.Empty;
            icon = 0;
            addTime = 0;
        }

        public byte getMainOrder()
        {
            // Zero orders; entries are written inside the list body without order bytes of their
            // own.
            return 0;
        }

        public byte getSubOrder()
        {
            return 0;
        }


        //	用户uid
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

            // The fixed part is 8 + 8 + 4 = 20 bytes; the name's size comes from
            // ALProtocolCommon.GetStringBufSize.
            bufSize += 8;
            bufSize += ALProtocolCommon.GetStringBufSize(name);
            bufSize += 8;
            bufSize += 4;

            return bufSize;

        }

        public int GetFullPackBufSize()
        {
            // Adds 2 for the order bytes to the same sum.
            int bufSize = 2;

            bufSize += 8;
            bufSize += ALProtocolCommon.GetStringBufSize(name);
            bufSize += 8;
            bufSize += 4;

            return bufSize;

        }

        //--------------------------------------------------
        // 从协议缓冲中读取“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // Any change to this order must be made in PutUnzipBuf too, or every later field and
            // entry is read from the wrong offset.
            uid = _buf.getLong();
            name = _buf.getString();
            icon = _buf.getLong();
            addTime = _buf.getInt();
        }

        //--------------------------------------------------
        // 从协议缓冲中写入“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(uid);
            _buf.putString(name);
            _buf.putLong(icon);
            _buf.putInt(addTime);
        }

        //------------------------------------------------------------------
        // 创建完整的二进制数据包（包括：主协议号、副协议号、AL头信息、协议主体）
        //------------------------------------------------------------------
        public byte[] makeFullPackage()
        {
            // Allocates the body size plus the two order bytes.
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
            // A null buffer ends the method with nothing written.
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

    public class ZALSALIO_007_004_RetReCommandList : _IALProtocolStructure
    {
        /// <summary>
        /// Holds entries in send order; its Count is written as the leading count.
        /// </summary>
        private List<ZALSALIO_007_004_Inner_RetReCommandItem> recommendList;

        public ZALSALIO_007_004_RetReCommandList()
        {
            recommendList = new List<ZALSALIO_007_004_Inner_RetReCommandItem>();
        }

        public byte getMainOrder()
        {
            return 7;
        }

        public byte getSubOrder()
        {
            return 4;
        }


        public List<ZALSALIO_007_004_Inner_RetReCommandItem> getRecommendList()
        {
            // Returns the live list, so items added through it are included in later packages.
            return recommendList;
        }

        public void addRecommendList(ZALSALIO_007_004_Inner_RetReCommandItem _recommendList)
        {
            recommendList.Add(_recommendList);
        }


        //-----------------------------------
        // 获取协议组装后的字节数组大小
        //-----------------------------------
        public int GetBufSize()
        {
            int bufSize = 0;

            // 2 bytes of count plus each entry; one entry whose name sizes to 6 bytes gives 2 + 26
            // = 28.
            bufSize += 2;
            for (int k = 0; k < recommendList.Count; k++)
            {
                bufSize += recommendList[k].GetBufSize();
            }

            return bufSize;

        }

        public int GetFullPackBufSize()
        {
            // With the 2 order bytes that example becomes 30.
            int bufSize = 2;

            bufSize += 2;
            for (int k = 0; k < recommendList.Count; k++)
            {
                bufSize += recommendList[k].GetBufSize();
            }

            return bufSize;

        }

        //--------------------------------------------------
        // 从协议缓冲中读取“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // Zero or negative counts create no entries; each entry reads from where the previous
            // one stopped.
            short recommendListCount = _buf.getShort();
            for (short i = 0; i < recommendListCount; i++)
            {
                ZALSALIO_007_004_Inner_RetReCommandItem recommendList = new ZALSALIO_007_004_Inner_RetReCommandItem();

                recommendList.ReadUnzipBuf(_buf);
                // Appends to the list, so entries from an earlier read on the same instance
                // remain.
                this.recommendList.Add(recommendList);
            }

        }

        //--------------------------------------------------
        // 从协议缓冲中写入“字段数据”（解压缩状态下）
        //--------------------------------------------------
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The count is cast to short, so at most 32767 recommendations fit the format.
            _buf.putShort((short)recommendList.Count);
            for (int i = 0; i < recommendList.Count; i++)
            {
                recommendList[i].PutUnzipBuf(_buf);
            }

        }

        //------------------------------------------------------------------
        // 创建完整的二进制数据包（包括：主协议号、副协议号、AL头信息、协议主体）
        //------------------------------------------------------------------
        public byte[] makeFullPackage()
        {
            // The two order bytes, 7 and 4, go ahead of the body.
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
            // Returns early on null without writing.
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
            // Produces the body with no order bytes, sized by GetBufSize.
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
            // Reads from the start of the array as a body, so the order bytes must already be
            // stripped.
            ALProtocolBuf buf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(buf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
