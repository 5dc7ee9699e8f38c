/*
 * Defines four request packets in main group 3, each pairing the fixed main order 3 with its own
 * sub order. A caller fills the fields through the setters, then calls makeFullPackage to get the
 * two header bytes followed by the body that PutUnzipBuf writes, or makePackage for the body
 * alone. On receipt, a body whose header has already been taken off goes to readPackage, which
 * fills the fields through ReadUnzipBuf. GetBufSize reports the body size and GetFullPackBufSize
 * reports body plus the two header bytes. Both must match what PutUnzipBuf writes, since
 * makeFullPackage and makePackage allocate buffers of exactly those sizes.
 */
using System;
using ALBasicProtocolPack;

namespace OBLANOR.p003_NormalOp
{
    //请求绑定邮箱
    public class OBLANOR_003_014_ReqBindingMail : _IALProtocolStructure
    {
        /// <summary>
        /// The address to send. The constructor sets it to an empty string, so a packet built
        /// before setEmailaddr carries an empty string rather than null, unless setEmailaddr is
        /// given null.
        /// </summary>
        private string emailaddr;
        //构造函数
        public OBLANOR_003_014_ReqBindingMail()
        {
            emailaddr = string.Empty;
        }
        //大序号
        public byte getMainOrder()
        {
            return 3;
        }
        //小序号
        public byte getSubOrder()
        {
            return 14;
        }
        //获得 String
        public string getEmailaddr()
        {
            return emailaddr;
        }
        //设置 String
        public void setEmailaddr(string _emailaddr)
        {
            emailaddr = _emailaddr;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            int bufSize = 0;
            // Unlike the fixed-size packets below, the body size follows the string's length, so
            // it is recomputed from the current emailaddr on each call. The byte count comes from
            // ALProtocolCommon.GetStringBufSize and has to agree with what putString writes.
            bufSize += ALProtocolCommon.GetStringBufSize(emailaddr);
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            // Two header bytes (main order, sub order) plus the same string size as GetBufSize, so
            // this always equals GetBufSize() + 2.
            int bufSize = 2;
            bufSize += ALProtocolCommon.GetStringBufSize(emailaddr);
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            emailaddr = _buf.getString();
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putString(emailaddr);
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            // The buffer is sized to exactly header plus body. Main order 3 and sub order 14 are
            // written first so the receiver can tell which packet follows, then the address.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(3);
            tmpBuf.put(14);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }
        //生成完整包
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // With no target buffer the call writes nothing and reports nothing, so a caller
            // passing null gets neither a packet nor an error.
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(3);
            _recBuf.put(14);
            PutUnzipBuf(_recBuf);
        }

        //生成包不包括包头
        public byte[] makePackage()
        {
            // Body only, with no header bytes, for callers that write the main and sub order
            // themselves.
            int bufSize = GetBufSize();
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }

        //读取包不包括包头
        public void readPackage(byte[] _buf)
        {
            // The array must hold the body alone, beginning with the string, because ReadUnzipBuf
            // reads the address directly with no header skipped.
            ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(tmpBuf);
        }

        //读取包不包括包头
        public void readPackage(ALProtocolBuf _buf)
        {
            // Reads from the buffer as it stands, so a caller that has already consumed the two
            // header bytes from a shared buffer can hand it on here.
            ReadUnzipBuf(_buf);
        }
    };

    //请求绑定了哪些第三方平台的账号
    public class OBLANOR_003_015_ReqQueryBindingInfo : _IALProtocolStructure
    {
        //构造函数
        public OBLANOR_003_015_ReqQueryBindingInfo()
        {
        }
        //大序号
        public byte getMainOrder()
        {
            return 3;
        }
        //小序号
        public byte getSubOrder()
        {
            return 15;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            int bufSize = 0;
            // This request carries no fields, so its body is zero bytes and its full package is
            // only the two header bytes.
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            int bufSize = 2;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            // GetBufSize is 0 here, so the result is a two-byte array holding 3 and 15.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(3);
            tmpBuf.put(15);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }
        //生成完整包
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(3);
            _recBuf.put(15);
            PutUnzipBuf(_recBuf);
        }

        //生成包不包括包头
        public byte[] makePackage()
        {
            int bufSize = GetBufSize();
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }

        //读取包不包括包头
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(tmpBuf);
        }

        //读取包不包括包头
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    };

    //请求英雄挑战记录
    public class OBLANOR_003_016_ReqEliteBattleRecords : _IALProtocolStructure
    {
        /// <summary>
        /// Three int fields, sent in this order: type, reqPage, pageSize. The constructor starts
        /// each at 0.
        /// </summary>
        private int type;
        private int reqPage;
        private int pageSize;
        //构造函数
        public OBLANOR_003_016_ReqEliteBattleRecords()
        {
            type = 0;
            reqPage = 0;
            pageSize = 0;
        }
        //大序号
        public byte getMainOrder()
        {
            return 3;
        }
        //小序号
        public byte getSubOrder()
        {
            return 16;
        }
        //获得 int
        public int getType()
        {
            return type;
        }
        //设置 int
        public void setType(int _type)
        {
            type = _type;
        }
        //获得 int
        public int getReqPage()
        {
            return reqPage;
        }
        //设置 int
        public void setReqPage(int _reqPage)
        {
            reqPage = _reqPage;
        }
        //获得 int
        public int getPageSize()
        {
            return pageSize;
        }
        //设置 int
        public void setPageSize(int _pageSize)
        {
            pageSize = _pageSize;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            // Fixed size: three 4-byte ints give 12 bytes, whatever the field values are.
            int bufSize = 12;
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            int bufSize = 2 + 12;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // Fields are read in the same order PutUnzipBuf writes them; swapping any two would
            // hand one value to the wrong field on the other side.
            type = _buf.getInt();
            reqPage = _buf.getInt();
            pageSize = _buf.getInt();
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(type);
            _buf.putInt(reqPage);
            _buf.putInt(pageSize);
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(3);
            tmpBuf.put(16);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }
        //生成完整包
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(3);
            _recBuf.put(16);
            PutUnzipBuf(_recBuf);
        }

        //生成包不包括包头
        public byte[] makePackage()
        {
            int bufSize = GetBufSize();
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }

        //读取包不包括包头
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(tmpBuf);
        }

        //读取包不包括包头
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    };

    //请求英雄挑战详情
    public class OBLANOR_003_017_ReqEliteBattleRecordDetail : _IALProtocolStructure
    {
        /// <summary>
        /// The record to fetch, sent as a single long.
        /// </summary>
        private long recordId;
        //构造函数
        public OBLANOR_003_017_ReqEliteBattleRecordDetail()
        {
            recordId = 0;
        }
        //大序号
        public byte getMainOrder()
        {
            return 3;
        }
        //小序号
        public byte getSubOrder()
        {
            return 17;
        }
        //获得 long
        public long getRecordId()
        {
            return recordId;
        }
        //设置 long
        public void setRecordId(long _recordId)
        {
            recordId = _recordId;
        }
        //获得这个包的字节大小
        public int GetBufSize()
        {
            // One 8-byte long.
            int bufSize = 8;
            return bufSize;
        }
        //获得这个完整包的字节大小
        public int GetFullPackBufSize()
        {
            int bufSize = 2 + 8;
            return bufSize;
        }
        //读取数据
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            recordId = _buf.getLong();
        }
        //写入数据
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(recordId);
        }
        //生成完整包
        public byte[] makeFullPackage()
        {
            // 8 + 2 = 10 bytes: 3, 17, then the eight bytes of recordId.
            int bufSize = GetBufSize() + 2;
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            tmpBuf.put(3);
            tmpBuf.put(17);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }
        //生成完整包
        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(3);
            _recBuf.put(17);
            PutUnzipBuf(_recBuf);
        }

        //生成包不包括包头
        public byte[] makePackage()
        {
            int bufSize = GetBufSize();
            ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(tmpBuf);
            return tmpBuf.getBuf();
        }

        //读取包不包括包头
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(tmpBuf);
        }

        //读取包不包括包头
        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    };
};
