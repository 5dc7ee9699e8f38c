/*
 * Mail messages: a list of mail briefs, one mail's details with an error code, pick-up and delete
 * results that each carry one mail id, and a quick pick-up result that carries a list of ids. Each
 * class writes its fields into an ALProtocolBuf in a set order through PutUnzipBuf and reads them
 * back in the same order through ReadUnzipBuf. makeFullPackage puts main order 6 and the class's
 * sub order in front, while makePackage and readPackage handle the body alone. The list and detail
 * messages size themselves by asking each nested Common object for its GetBufSize, so their length
 * depends on content. Lists are prefixed with a 16-bit count and read back by appending to the
 * existing list.
 */
namespace ZALSALIO {
    using System.Collections.Generic;
    using ALBasicProtocolPack;
    using Common;
    
    namespace p006_MailOp {
        /// <summary>
        /// Mail list reply whose body is only a count followed by the briefs.
        /// </summary>
        public class ZALSALIO_006_001_RetMailList : ALBasicProtocolPack._IALProtocolStructure {
            // 1601 返回邮件列表 
            private List<Common.ZALSALIO_MailBrief> mailList;
            
            /// <summary>
            /// The list starts empty, so an untouched instance packs to a 2-byte body holding a
            /// count of 0.
            /// </summary>
            public ZALSALIO_006_001_RetMailList()  {
                mailList = new List<Common.ZALSALIO_MailBrief>();
            }
            
            public byte getMainOrder() {
                return 6;
            }
            
            public byte getSubOrder() {
                return 1;
            }
            
            /// <summary>
            /// Returns the stored list itself, so edits made through it change what PutUnzipBuf
            /// writes and what GetBufSize counts.
            /// </summary>
            public List<Common.ZALSALIO_MailBrief> getMailList() {
                return mailList;
            }
            
            /// <summary>
            /// Appends one brief with no duplicate check, so the same brief added twice is packed
            /// twice.
            /// </summary>
            public void addMailList(Common.ZALSALIO_MailBrief _mailList) {
                this.mailList.Add(_mailList);
            }
            
            /// <summary>
            /// 2 bytes for the count plus each brief's own GetBufSize, summed in list order; the
            /// code asks every brief instead of assuming a fixed width. For two briefs that report
            /// 30 and 40 bytes, the body is 2 + 30 + 40 = 72, and 74 with the header.
            /// </summary>
            public int GetBufSize() {
                int ALProtocolSize = 0;
                ALProtocolSize += 2;    // mailList 个数
                for (int i = 0; i < mailList.Count; i++) {
                    ALProtocolSize += mailList[i].GetBufSize();
                }
                return ALProtocolSize;
            }
            
            /// <summary>
            /// Same sum, started at 2 for the order bytes. It walks the whole list again on each
            /// call.
            /// </summary>
            public int GetFullPackBufSize() {
                int ALProtocolSize = 2;
                ALProtocolSize += 2;    // mailList 个数
                for (int i = 0; i < mailList.Count; i++) {
                    ALProtocolSize += mailList[i].GetBufSize();
                }
                return ALProtocolSize;
            }
            
            /// <summary>
            /// Reads a short count, then creates and fills that many briefs. Each brief consumes
            /// its own bytes from the shared buffer before the next one starts. New briefs go after
            /// any already in mailList, and a count of zero or below adds none.
            /// </summary>
            public void ReadUnzipBuf(ALProtocolBuf _buf) {
                short mailListCnt = _buf.getShort();
                for (int i = 0; i < mailListCnt; i++) {
                    Common.ZALSALIO_MailBrief _src = new Common.ZALSALIO_MailBrief();
                    _src.ReadUnzipBuf(_buf);
                    mailList.Add(_src);
                }
                return;
            }
            
            /// <summary>
            /// Writes the count as a short ahead of the entries, which is how ReadUnzipBuf learns
            /// how many briefs follow.
            /// </summary>
            public void PutUnzipBuf(ALProtocolBuf _buf) {
                _buf.putShort((short)mailList.Count);
                for (int i = 0; i < mailList.Count; i++) {
                    mailList[i].PutUnzipBuf(_buf);
                }
                return;
            }
            
            /// <summary>
            /// Size comes from the list as it stands at this call, so briefs added afterwards are
            /// not in the returned array.
            /// </summary>
            public byte[] makeFullPackage() {
                int sendBufLength = GetBufSize() + 2;
                ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(sendBufLength);
                tmpBuf.put(getMainOrder());
                tmpBuf.put(getSubOrder());
                PutUnzipBuf(tmpBuf);
                return tmpBuf.getBuf();
            }
            
            public void makeFullPackage(ALProtocolBuf _recBuf) {
                if (_recBuf == null) {
                    return;
                }
                _recBuf.put(getMainOrder());
                _recBuf.put(getSubOrder());
                PutUnzipBuf(_recBuf);
                return;
            }
            
            public byte[] makePackage() {
                int sendBufLength = GetBufSize();
                ALProtocolBuf recvBuf = ALProtocolBuf.allocate(sendBufLength);
                PutUnzipBuf(recvBuf);
                return recvBuf.getBuf();
            }
            
            /// <summary>
            /// Expects an array that starts at the count, with no order bytes. The briefs read from
            /// it are appended to this instance's list.
            /// </summary>
            public void readPackage(byte[] _buf) {
                ALProtocolBuf recvBuf = new ALProtocolBuf(_buf);
                ReadUnzipBuf(recvBuf);
                return;
            }
            
            public void readPackage(ALProtocolBuf _buf) {
                ReadUnzipBuf(_buf);
                return;
            }
        }
    }
}
namespace ZALSALIO {
    using System.Collections.Generic;
    using ALBasicProtocolPack;
    using Common;
    
    namespace p006_MailOp {
        /// <summary>
        /// Reply to reading one mail: a 4-byte error code followed by a nested detail object whose
        /// size comes from that object.
        /// </summary>
        public class ZALSALIO_006_002_RetReadMail : ALBasicProtocolPack._IALProtocolStructure {
            // 1602 返回读邮件详细 
            private int errorCode;
            private Common.ZALSALIO_MailDetails mailInfo;
            
            public ZALSALIO_006_002_RetReadMail()  {
                this.errorCode = 0;
                // A detail object exists from construction, so ReadUnzipBuf can fill it and
                // GetBufSize can query it without a setter call first.
                this.mailInfo = new Common.ZALSALIO_MailDetails();
            }
            
            public byte getMainOrder() {
                return 6;
            }
            
            public byte getSubOrder() {
                return 2;
            }
            
            public int getErrorCode() {
                return errorCode;
            }
            
            public void setErrorCode(int _errorCode) {
                this.errorCode = _errorCode;
            }
            
            public Common.ZALSALIO_MailDetails getMailInfo() {
                return mailInfo;
            }
            
            /// <summary>
            /// Swaps in the given detail object. Its contents at packing time are what gets
            /// written.
            /// </summary>
            public void setMailInfo(Common.ZALSALIO_MailDetails _mailInfo) {
                this.mailInfo = _mailInfo;
            }
            
            /// <summary>
            /// 4 for errorCode plus mailInfo.GetBufSize(). If the detail reports 50 bytes, the body
            /// is 54 and the full package 56.
            /// </summary>
            public int GetBufSize() {
                int ALProtocolSize = 0;
                ALProtocolSize += 4;    // errorCode
                // mailInfo
                ALProtocolSize += mailInfo.GetBufSize();
                return ALProtocolSize;
            }
            
            public int GetFullPackBufSize() {
                int ALProtocolSize = 2;
                ALProtocolSize += 4;    // errorCode
                // mailInfo
                ALProtocolSize += mailInfo.GetBufSize();
                return ALProtocolSize;
            }
            
            /// <summary>
            /// errorCode is read first, then the detail reads its own fields from the next position
            /// onward. The existing detail object is refilled in place, not replaced.
            /// </summary>
            public void ReadUnzipBuf(ALProtocolBuf _buf) {
                errorCode = _buf.getInt();
                mailInfo.ReadUnzipBuf(_buf);
                return;
            }
            
            public void PutUnzipBuf(ALProtocolBuf _buf) {
                _buf.putInt(errorCode);
                mailInfo.PutUnzipBuf(_buf);
                return;
            }
            
            /// <summary>
            /// Length is 2 + 4 + the detail's size at this moment, so the detail must not grow
            /// between sizing and writing.
            /// </summary>
            public byte[] makeFullPackage() {
                int sendBufLength = GetBufSize() + 2;
                ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(sendBufLength);
                tmpBuf.put(getMainOrder());
                tmpBuf.put(getSubOrder());
                PutUnzipBuf(tmpBuf);
                return tmpBuf.getBuf();
            }
            
            public void makeFullPackage(ALProtocolBuf _recBuf) {
                if (_recBuf == null) {
                    return;
                }
                _recBuf.put(getMainOrder());
                _recBuf.put(getSubOrder());
                PutUnzipBuf(_recBuf);
                return;
            }
            
            public byte[] makePackage() {
                int sendBufLength = GetBufSize();
                ALProtocolBuf recvBuf = ALProtocolBuf.allocate(sendBufLength);
                PutUnzipBuf(recvBuf);
                return recvBuf.getBuf();
            }
            
            public void readPackage(byte[] _buf) {
                ALProtocolBuf recvBuf = new ALProtocolBuf(_buf);
                ReadUnzipBuf(recvBuf);
                return;
            }
            
            public void readPackage(ALProtocolBuf _buf) {
                ReadUnzipBuf(_buf);
                return;
            }
        }
    }
}
namespace ZALSALIO {
    using System.Collections.Generic;
    using ALBasicProtocolPack;
    using Common;
    
    namespace p006_MailOp {
        /// <summary>
        /// Pick-up result: an int error code then a long mail id, giving a 12-byte body and 14
        /// bytes with the header.
        /// </summary>
        public class ZALSALIO_006_003_RetPickUpMail : ALBasicProtocolPack._IALProtocolStructure {
            // 1603 领取邮件返回 
            private int errorCode;
            private long mailId;
            
            /// <summary>
            /// Both fields start at zero, so an untouched result packs as errorCode 0 and mailId 0.
            /// </summary>
            public ZALSALIO_006_003_RetPickUpMail()  {
                this.errorCode = 0;
                this.mailId = 0;
            }
            
            public byte getMainOrder() {
                return 6;
            }
            
            public byte getSubOrder() {
                return 3;
            }
            
            public int getErrorCode() {
                return errorCode;
            }
            
            public void setErrorCode(int _errorCode) {
                this.errorCode = _errorCode;
            }
            
            public long getMailId() {
                return mailId;
            }
            
            public void setMailId(long _mailId) {
                this.mailId = _mailId;
            }
            
            /// <summary>
            /// 4 + 8 = 12. makePackage allocates exactly this, and makeFullPackage allocates 14.
            /// </summary>
            public int GetBufSize() {
                int ALProtocolSize = 0;
                ALProtocolSize += 4;    // errorCode
                ALProtocolSize += 8;    // mailId
                return ALProtocolSize;
            }
            
            public int GetFullPackBufSize() {
                int ALProtocolSize = 2;
                ALProtocolSize += 4;    // errorCode
                ALProtocolSize += 8;    // mailId
                return ALProtocolSize;
            }
            
            /// <summary>
            /// errorCode takes body bytes 0 to 3 and mailId bytes 4 to 11, which is the order
            /// PutUnzipBuf writes them in.
            /// </summary>
            public void ReadUnzipBuf(ALProtocolBuf _buf) {
                errorCode = _buf.getInt();
                mailId = _buf.getLong();
                return;
            }
            
            public void PutUnzipBuf(ALProtocolBuf _buf) {
                _buf.putInt(errorCode);
                _buf.putLong(mailId);
                return;
            }
            
            public byte[] makeFullPackage() {
                int sendBufLength = GetBufSize() + 2;
                ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(sendBufLength);
                tmpBuf.put(getMainOrder());
                tmpBuf.put(getSubOrder());
                PutUnzipBuf(tmpBuf);
                return tmpBuf.getBuf();
            }
            
            public void makeFullPackage(ALProtocolBuf _recBuf) {
                if (_recBuf == null) {
                    return;
                }
                _recBuf.put(getMainOrder());
                _recBuf.put(getSubOrder());
                PutUnzipBuf(_recBuf);
                return;
            }
            
            public byte[] makePackage() {
                int sendBufLength = GetBufSize();
                ALProtocolBuf recvBuf = ALProtocolBuf.allocate(sendBufLength);
                PutUnzipBuf(recvBuf);
                return recvBuf.getBuf();
            }
            
            /// <summary>
            /// Takes a header-free array; its first four bytes are read as errorCode.
            /// </summary>
            public void readPackage(byte[] _buf) {
                ALProtocolBuf recvBuf = new ALProtocolBuf(_buf);
                ReadUnzipBuf(recvBuf);
                return;
            }
            
            public void readPackage(ALProtocolBuf _buf) {
                ReadUnzipBuf(_buf);
                return;
            }
        }
    }
}
namespace ZALSALIO {
    using System.Collections.Generic;
    using ALBasicProtocolPack;
    using Common;
    
    namespace p006_MailOp {
        /// <summary>
        /// Quick pick-up result: a counted list of mail ids with no error code field, each id a
        /// fixed 8 bytes.
        /// </summary>
        public class ZALSALIO_006_004_RetQuickPickUpMail : ALBasicProtocolPack._IALProtocolStructure {
            // 1604 快速领取邮件返回 
            private List<long> mailIds;
            
            /// <summary>
            /// Starts with no ids, so an untouched instance has a 2-byte body holding a zero count.
            /// </summary>
            public ZALSALIO_006_004_RetQuickPickUpMail()  {
                mailIds = new List<long>();
            }
            
            public byte getMainOrder() {
                return 6;
            }
            
            public byte getSubOrder() {
                return 4;
            }
            
            /// <summary>
            /// Returns the stored list itself; changes made through it are packed.
            /// </summary>
            public List<long> getMailIds() {
                return mailIds;
            }
            
            /// <summary>
            /// Appends one id with no duplicate check, so a repeated id is written again and adds 8
            /// bytes.
            /// </summary>
            public void addMailIds(long _mailIds) {
                this.mailIds.Add(_mailIds);
            }
            
            /// <summary>
            /// 2 for the count plus 8 for each id. With 5 ids that is 2 + 40 = 42 bytes, and 44 for
            /// the full package.
            /// </summary>
            public int GetBufSize() {
                int ALProtocolSize = 0;
                ALProtocolSize += 2 + mailIds.Count * 8;    // mailIds 个数
                return ALProtocolSize;
            }
            
            public int GetFullPackBufSize() {
                int ALProtocolSize = 2;
                ALProtocolSize += 2 + mailIds.Count * 8;    // mailIds 个数
                return ALProtocolSize;
            }
            
            /// <summary>
            /// Reads the short count, then that many longs, appending each to mailIds. Ids already
            /// in the list stay in front, and a count of zero or less adds nothing.
            /// </summary>
            public void ReadUnzipBuf(ALProtocolBuf _buf) {
                short mailIdsCnt = _buf.getShort();
                for (int i = 0; i < mailIdsCnt; i++) {
                    long _mailIds = 0;
                    _mailIds = _buf.getLong();
                    mailIds.Add(_mailIds);
                }
                return;
            }
            
            public void PutUnzipBuf(ALProtocolBuf _buf) {
                // Count first, as a short, then each id in list order, so the receiver rebuilds
                // the list in the same order.
                _buf.putShort((short)mailIds.Count);
                for (int i = 0; i < mailIds.Count; i++) {
                    _buf.putLong(mailIds[i]);
                }
                return;
            }
            
            /// <summary>
            /// Array length follows mailIds.Count at call time, for example 44 bytes for 5 ids.
            /// </summary>
            public byte[] makeFullPackage() {
                int sendBufLength = GetBufSize() + 2;
                ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(sendBufLength);
                tmpBuf.put(getMainOrder());
                tmpBuf.put(getSubOrder());
                PutUnzipBuf(tmpBuf);
                return tmpBuf.getBuf();
            }
            
            public void makeFullPackage(ALProtocolBuf _recBuf) {
                if (_recBuf == null) {
                    return;
                }
                _recBuf.put(getMainOrder());
                _recBuf.put(getSubOrder());
                PutUnzipBuf(_recBuf);
                return;
            }
            
            public byte[] makePackage() {
                int sendBufLength = GetBufSize();
                ALProtocolBuf recvBuf = ALProtocolBuf.allocate(sendBufLength);
                PutUnzipBuf(recvBuf);
                return recvBuf.getBuf();
            }
            
            public void readPackage(byte[] _buf) {
                ALProtocolBuf recvBuf = new ALProtocolBuf(_buf);
                ReadUnzipBuf(recvBuf);
                return;
            }
            
            public void readPackage(ALProtocolBuf _buf) {
                ReadUnzipBuf(_buf);
                return;
            }
        }
    }
}
namespace ZALSALIO {
    using System.Collections.Generic;
    using ALBasicProtocolPack;
    using Common;
    
    namespace p006_MailOp {
        /// <summary>
        /// Delete result with the same int-then-long layout as the pick-up result. Only sub order 5
        /// in the header tells the two apart.
        /// </summary>
        public class ZALSALIO_006_005_RetDelMail : ALBasicProtocolPack._IALProtocolStructure {
            // 1605 删除邮件返回 
            private int errorCode;
            private long mailId;
            
            public ZALSALIO_006_005_RetDelMail()  {
                this.errorCode = 0;
                this.mailId = 0;
            }
            
            public byte getMainOrder() {
                return 6;
            }
            
            /// <summary>
            /// With main order 6, makeFullPackage writes the header bytes 6 and 5.
            /// </summary>
            public byte getSubOrder() {
                return 5;
            }
            
            public int getErrorCode() {
                return errorCode;
            }
            
            public void setErrorCode(int _errorCode) {
                this.errorCode = _errorCode;
            }
            
            public long getMailId() {
                return mailId;
            }
            
            public void setMailId(long _mailId) {
                this.mailId = _mailId;
            }
            
            /// <summary>
            /// 4 + 8 = 12 bytes of body, and GetFullPackBufSize gives 14.
            /// </summary>
            public int GetBufSize() {
                int ALProtocolSize = 0;
                ALProtocolSize += 4;    // errorCode
                ALProtocolSize += 8;    // mailId
                return ALProtocolSize;
            }
            
            public int GetFullPackBufSize() {
                int ALProtocolSize = 2;
                ALProtocolSize += 4;    // errorCode
                ALProtocolSize += 8;    // mailId
                return ALProtocolSize;
            }
            
            /// <summary>
            /// Reads the two fields in write order. Data taken from a full package must have its
            /// two order bytes consumed first, which readPackage(ALProtocolBuf) allows.
            /// </summary>
            public void ReadUnzipBuf(ALProtocolBuf _buf) {
                errorCode = _buf.getInt();
                mailId = _buf.getLong();
                return;
            }
            
            public void PutUnzipBuf(ALProtocolBuf _buf) {
                _buf.putInt(errorCode);
                _buf.putLong(mailId);
                return;
            }
            
            /// <summary>
            /// Returns 14 bytes: 6, 5, then errorCode and mailId.
            /// </summary>
            public byte[] makeFullPackage() {
                int sendBufLength = GetBufSize() + 2;
                ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(sendBufLength);
                tmpBuf.put(getMainOrder());
                tmpBuf.put(getSubOrder());
                PutUnzipBuf(tmpBuf);
                return tmpBuf.getBuf();
            }
            
            public void makeFullPackage(ALProtocolBuf _recBuf) {
                if (_recBuf == null) {
                    return;
                }
                _recBuf.put(getMainOrder());
                _recBuf.put(getSubOrder());
                PutUnzipBuf(_recBuf);
                return;
            }
            
            public byte[] makePackage() {
                int sendBufLength = GetBufSize();
                ALProtocolBuf recvBuf = ALProtocolBuf.allocate(sendBufLength);
                PutUnzipBuf(recvBuf);
                return recvBuf.getBuf();
            }
            
            public void readPackage(byte[] _buf) {
                ALProtocolBuf recvBuf = new ALProtocolBuf(_buf);
                ReadUnzipBuf(recvBuf);
                return;
            }
            
            /// <summary>
            /// Reads from wherever the given buffer stands, which suits a caller that has taken the
            /// order bytes off the same buffer.
            /// </summary>
            public void readPackage(ALProtocolBuf _buf) {
                ReadUnzipBuf(_buf);
                return;
            }
        }
    }
}
